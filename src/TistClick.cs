/*
 * Pairs the click animation with a hit counter. Each accepted pointer press plays the sound, adds
 * one to daño and plays OnMouse; after contador seconds the coroutine plays NoMouse and accepts
 * presses again. When daño reaches resistencia, Update turns act objects on and desactive objects
 * off, and the decha handler can also advance the count.
 */
using System.Collections;
using System.Collections.Generic;
using DragonBones;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;



public class TistClick : MonoBehaviour, IPointerDownHandler
{
    public string OnMouse = "squat";
    public string NoMouse = "squat";

    private const string normalanimationn = "normal"; //Esta es para reiniciar la animacion, en este caso la reinicia a normal.
    public UnityArmatureComponent animacionn;

    private Armature armature;

    [SerializeField, HideInInspector]
    private UnityDragonBonesData data;
    [HideInInspector]
    public string factory;
    public AudioSource Audio;
    public GameObject[] desactive; //Desactiva
    public GameObject[] act;

    public int daño;
    public int resistencia;
    public bool animar;
    public float contador;
    public bool sas;


    // Start is called before the first frame update
    void Start()
    {
          GetComponent<AudioSource>();
        UnityFactory.factory.autoSearch = true;
         UnityFactory.factory.LoadData(data, false, 0.01f, 1f);
        this.animacionn = UnityFactory.factory.BuildArmatureComponent(this.factory, null, null, null, gameObject);
    }
     public void decha () {
        daño ++;
    }  
    // Update is called once per frame
    void Update()
    {
        // This is checked every frame, so the switch happens on the frame after the press that
        // reaches the threshold. When resistencia is 3, that is the third accepted press.
        if (daño >= resistencia) {

            foreach (GameObject d in act) {
                d.SetActive(true);
            }

            foreach (GameObject c in desactive) {
                c.SetActive(false);
            }
        }

    }

    public void OnPointerDown(PointerEventData eventData)
    {
  
           if (!sas){ 
             // The coroutine sets sas before its first yield, so a second press in the same frame
             // is already rejected.
             StartCoroutine(comenzarAnimacion(OnMouse, contador));
            Audio.Play();
            daño ++;
            animacionn.animation.Play(OnMouse);
           }

    }

     public IEnumerator comenzarAnimacion(string animacion, float countUser){

        sas = true;
        yield return new WaitForSeconds(countUser);
        // Neutral
        animacionn.animation.Play(NoMouse);
        
        sas = false;
    }
}
