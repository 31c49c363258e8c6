/*
 * Shows the title text and freezes the game with Time.timeScale = 0. On Return, or when
 * check.RetryFlag is 1, it hides the text, restores the time scale to 1, sets check.start to 1 and
 * destroys itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class title : MonoBehaviour
{
    GameObject Title;

    // Start is called before the first frame update
    void Start()
    {
        this.Title = GameObject.Find("TextTitle");
        this.Title.GetComponent<Text>().enabled = true;
        Time.timeScale = 0;
    }

    // Update is called once per frame
    void Update()
    {
        // Update still runs while timeScale is 0, so these checks work during the freeze.
        if (check.RetryFlag == 1)
        {
            this.Title.GetComponent<Text>().enabled = false;
            check.start = 1;
            Time.timeScale = 1;
            Destroy(gameObject);
        }

        if (Input.GetKeyDown(KeyCode.Return))
        {
            this.Title.GetComponent<Text>().enabled = false;
            Time.timeScale = 1;
            check.start = 1;
            Destroy(gameObject);
        }
    }
}
