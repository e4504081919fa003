/*
 * Stops this object's AudioSource at start. Its handlers enable or disable the AudioSource on
 * objects named Armature4 or Armature5, one handler for each name and state.
 */
using UnityEngine;

public class Sonidonu : MonoBehaviour
{

    //AudioSource componente referencia
    AudioSource m_MyAudioSource;

    // Start is called before the first frame update
    void Start()
    {
       m_MyAudioSource = GetComponent<AudioSource>();
       m_MyAudioSource.Stop();    
}

    // Update is called once per frame
    void Update()
    {
                  
    }

    public void audioControl () {
         // FindObjectsOfTypeAll also returns inactive objects and loaded objects outside the
         // scene, so more than one object can match the name; every match is changed.
         foreach (var go in Resources.FindObjectsOfTypeAll(typeof(GameObject)) as GameObject[])
        {
            if (go.name == "Armature4")
            {
                // Disabling the component, rather than stopping the clip, keeps it silent until
                // audioContro3 enables it again.
                go.GetComponent<AudioSource>().enabled = false;
            }
        }
    }

public void audioControl2 () {
         foreach (var go in Resources.FindObjectsOfTypeAll(typeof(GameObject)) as GameObject[])
        {
            if (go.name == "Armature5")
            {
                go.GetComponent<AudioSource>().enabled = false;
            }
        }
    }

    public void audioContro3 () {
         foreach (var go in Resources.FindObjectsOfTypeAll(typeof(GameObject)) as GameObject[])
        {
            if (go.name == "Armature4")
            {
                go.GetComponent<AudioSource>().enabled = true;
            }
        }
    }

public void audioControl4 () {
         foreach (var go in Resources.FindObjectsOfTypeAll(typeof(GameObject)) as GameObject[])
        {
            if (go.name == "Armature5")
            {
                go.GetComponent<AudioSource>().enabled = true;
            }
        }
    }
}
