using UnityEngine;

public class sousa : MonoBehaviour
{
    GameObject guideText;
    // Start is called before the first frame update
    void Start()
    {
        guideText = GameObject.Find("Textsousa");
        guideText.GetComponent<UnityEngine.UI.Text>().enabled = false;
    }

    // Update is called once per frame
    void Update()
    {
        // This only ever enables the text; nothing here hides it again after check.start becomes
        // 1.
        if (check.start == 1)
        {
            guideText.GetComponent<UnityEngine.UI.Text>().enabled = true;
        }
    }
}
