/*
 * Builds a DragonBones armature on this object at start and plays the OnMouse animation on pointer
 * presses. A new press is accepted only after contador seconds.
 */
using System.Collections;
using System.Collections.Generic;
using DragonBones;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;


public class TistClickDos : MonoBehaviour, IPointerDownHandler
{
    public string OnMouse = "squat";

    private const string normalanimationn = "normal"; //Esta es para reiniciar la animacion, en este caso la reinicia a normal.
    public UnityArmatureComponent animacionn;

    private Armature armature;

    [SerializeField, HideInInspector]
    private UnityDragonBonesData data;
    [HideInInspector]
    public string factory;
    public bool animar;
    public float contador;
    /// <summary>
    /// Unlike the matching field in TistClick, this one is private, so it changes only through the
    /// coroutine.
    /// </summary>
    bool sas;



        // Start is called before the first frame update
    void Start()
    {
         GetComponent<AudioSource>();
        UnityFactory.factory.autoSearch = true;
         UnityFactory.factory.LoadData(data, false, 0.01f, 1f);
        this.animacionn = UnityFactory.factory.BuildArmatureComponent(this.factory, null, null, null, gameObject);
    }

    public void OnPointerDown(PointerEventData eventData)
    {
           // A coroutine runs up to its first yield inside StartCoroutine, so sas is set at once
           // and repeated presses during the wait are dropped.
           if (!sas){
            StartCoroutine(comenzarAnimacion(OnMouse, contador));
             animacionn.animation.Play(OnMouse);
           }
    }
    


    public IEnumerator comenzarAnimacion(string animacion, float countUser){

        sas = true;
        yield return new WaitForSeconds(countUser);
        sas = false;
    }

}
