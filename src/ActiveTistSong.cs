using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ActiveTistSong : MonoBehaviour
{
    public AudioSource Audio;
    public float TimeSongTist;

    // Start is called before the first frame update
    void Start()
    {
        GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
      public void OnMouseDown()
    {
        
            StartCoroutine(coroutineA());
    }
/// <summary>
/// Each click starts a separate delay. Three quick clicks call Play three times, each TimeSongTist
/// seconds after its own click.
/// </summary>
IEnumerator coroutineA()
            {
       yield return new WaitForSeconds( TimeSongTist);
            Audio.Play();
       yield return new WaitForSeconds( TimeSongTist);
            }
}
