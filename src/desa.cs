using UnityEngine;

public class desa : MonoBehaviour
{

    public GameObject[] desactive; //Desactiva
    public GameObject[] act;
    public float time;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        Invoke("decha", time);
    }

    /// <summary>
    /// Shows every object in act before hiding every object in desactive, so an object listed in
    /// both arrays ends up hidden.
    /// </summary>
    public void decha () {
        foreach (GameObject d in act) {
            d.SetActive(true);
        }

        foreach (GameObject c in desactive) {
            c.SetActive(false);
        }
    }
}
