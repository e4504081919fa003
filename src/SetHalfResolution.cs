/*
 * At start, scales the display's current resolution by factor and applies it in full screen.
 */
using UnityEngine;

public class SetHalfResolution : MonoBehaviour {

    [SerializeField]
    private float factor = 0.5f;

    private int screeWidth;
    private int screenHeingth;

    private void Start()
    {
        // Rounds up, so a width of 1365 times 0.5 = 682.5 becomes 683.
        Screen.SetResolution(Mathf.CeilToInt(Screen.currentResolution.width * factor), Mathf.CeilToInt(Screen.currentResolution.height * factor), true);
    }

    private void Update()
    {
        
    }
}
