/*
 * Toggles an on-screen X text and image with the X key, only while jewerly.EmeraldCollected is 0
 * and check.ControlMode is not 0. The visible state follows the parity of keycodex, and
 * PauseController.stopper is set to 1 when hidden and 0 when shown.
 */
using UnityEngine;
using UnityEngine.UI;

public class XKeyToggle : MonoBehaviour
{
    GameObject X;
    GameObject IX;

    /// <summary>
    /// The static press counter decides visibility: after 1 press, 1 % 2 is 1, so it is shown;
    /// after 2 presses it is hidden.
    /// </summary>
    public static float keycodex;

    void Start()
    {
        this.X = GameObject.Find("TextX");
        this.IX = GameObject.Find("imagex");
        this.X.GetComponent<Text>().enabled = false;
        this.IX.gameObject.SetActive(false);
    }

    void Update()
    {
        if (jewerly.EmeraldCollected == 0 && check.ControlMode != 0)
        {
                if (Input.GetKeyDown(KeyCode.X))
                {
                    keycodex += 1;
                    check.ControlMode = 2;
                }
                if (keycodex % 2 == 0)
                {
                    this.X.GetComponent<Text>().enabled = false;
                    this.IX.gameObject.SetActive(false);
                    PauseController.stopper = 1;
                }
                else
                {
                    this.X.GetComponent<Text>().enabled = true;
                    this.IX.gameObject.SetActive(true);
                    PauseController.stopper = 0;
                }
            
        }
    }
}
