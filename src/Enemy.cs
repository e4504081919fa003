/*
 * Counts hits in daño through sumar and, once daño reaches resistencia, turns every object in act
 * on and every object in desactive off. The other methods are button handlers that open fixed
 * external pages, each with a browser-page variant and a desktop variant.
 */
using UnityEngine;

public class Enemy : MonoBehaviour
{    
    public GameObject[] desactive; //Desactiva
    public GameObject[] act;

    public int daño;
    public int resistencia;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
       
        // This runs every frame, so after the threshold is met the toggling is applied again on
        // each later frame. With resistencia at 3, the switch happens after the third sumar call.
        if (daño >= resistencia) {

       

                foreach (GameObject d in act) {
                d.SetActive(true);
            }

            foreach (GameObject c in desactive) {
                c.SetActive(false);
            }
        }
    }
    public void sumar () {
        daño ++;
    }
    /// <summary>
    /// Runs JavaScript in the hosting web page to open a new window, for browser builds; the PC
    /// variants use OpenURL instead.
    /// </summary>
    public void abrirwebMobilWeb(){
        Application.ExternalEval("window.open(\"https://www.patreon.com/ExampleStudio\")");
    }
    public void abrirwebPC(){
        Application.OpenURL("https://www.patreon.com/ExampleStudio/");
    }
    public void abrirwebMobilWebIxvalio(){
        Application.ExternalEval("window.open(\"https://twitter.com/example_artist1\")");
    }
    public void abrirwebPCIxvalio(){
        Application.OpenURL("https://twitter.com/example_artist1/");
    }
    public void abrirwebMobilWebNorsavel(){
        Application.ExternalEval("window.open(\"https://twitter.com/example_artist2\")");
    }
    public void abrirwebPCNorsavel(){
        Application.OpenURL("https://twitter.com/example_artist2/");
    }
    public void abrirwebMobilWes(){
        Application.ExternalEval("window.open(\"https://twitter.com/example_studio\")");
    }
    public void abrirwebPCWes(){
        Application.OpenURL("https://twitter.com/example_studio/");
    }
}
