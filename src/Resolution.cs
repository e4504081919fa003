/*
 * Sets a small windowed size at start, and offers button handlers that switch to fixed windowed
 * sizes, go full screen or load another scene.
 */
using UnityEngine;

public class Resolution : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // The true flag asks for full screen, but the next line turns it off, so the result is a
        // 380 by 600 window.
        Screen.SetResolution(380, 600, true);
        Screen.fullScreen = false;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void resolution1 () {
        Screen.SetResolution(800, 600, true);
        Screen.fullScreen = false;
        
    }
    public void resolution2 () {
        Screen.fullScreen = true;
    }
    public void resolution3 () {
        UnityEngine.SceneManagement.SceneManager.LoadScene("StevenIntro");
    }
    public void resolution4 () {
        Screen.SetResolution(1280, 720, true);
        Screen.fullScreen = false;
    }
    public void resolution5 () {
        Screen.SetResolution(1920, 1080, true);
        Screen.fullScreen = false;
    }
}
