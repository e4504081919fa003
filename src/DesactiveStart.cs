using UnityEngine;

public class DesactiveStart : MonoBehaviour
{
    public GameObject tetasM;
    // Start is called before the first frame update
    void Start()
    {
        // Hides tetasM once at scene start; nothing in this class shows it again.
        tetasM.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
