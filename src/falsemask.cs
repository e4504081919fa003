using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class falsemask : MonoBehaviour
{
    public float tiempo;
    public  RectMask2D rectmask2d;
    
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(coroutineA());
    }

    // Update is called once per frame
    void Update()
    {
        
    }
     /// <summary>
     /// The two waits add up, so with tiempo 1.5 the coroutine runs for 3 seconds in total.
     /// </summary>
     IEnumerator coroutineA()
            {
       yield return new WaitForSeconds(tiempo);
       yield return new WaitForSeconds(tiempo);
            }
}
