using UnityEngine;

public class QuitOnEscape : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // GetKey rather than GetKeyDown, so quit is requested on every frame Escape is held.
        if (Input.GetKey(KeyCode.Escape)) { Application.Quit(); }
    }
}
