/*
 * Builds a DragonBones armature on this object at start. On each pointer press it plays the
 * OnMouse animation, then ignores further presses until contador seconds have passed.
 */
using System.Collections;
using System.Collections.Generic;
using DragonBones;
using UnityEngine;
using UnityEngine.EventSystems;


public class ResetAnimation : MonoBehaviour, IPointerDownHandler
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
    bool sas;

    void Start()
    {
         GetComponent<AudioSource>();
        UnityFactory.factory.autoSearch = true;
         // The data has to be loaded before BuildArmatureComponent looks up the armature by the
         // factory name.
         UnityFactory.factory.LoadData(data, false, 0.01f, 1f);
        this.animacionn = UnityFactory.factory.BuildArmatureComponent(this.factory, null, null, null, gameObject);
    }

    public void OnPointerDown(PointerEventData eventData)
    {
                
            // sas is the lock that the coroutine sets and clears. Nothing here switches the
            // armature back after OnMouse plays.
            if (!sas){
            StartCoroutine(comenzarAnimacion(OnMouse, contador));
             animacionn.animation.Play(OnMouse);
            }
    }
    


    /// <summary>
    /// Holds sas true for countUser seconds of scaled time; with 0, the lock clears on the next
    /// frame.
    /// </summary>
    public IEnumerator comenzarAnimacion(string animacion, float countUser){

        sas = true;
        yield return new WaitForSeconds(countUser);
        sas = false;
    }


}
