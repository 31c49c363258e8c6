/*
 * Pressing L or U reads four saved integers from PlayerPrefs and logs them separated by spaces.
 * Keys that are absent read as 0, and both keys do the same thing.
 */
using UnityEngine;

public class trialcheck : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
    }

    /// <summary>
    /// These fields only hold the last values read, for logging.
    /// </summary>
    int firstS, firstW, firstI, firstT;

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.L))
        {
            firstS = PlayerPrefs.GetInt("FIRST_s", 0);
            firstW = PlayerPrefs.GetInt("FIRST_w", 0);
            firstI = PlayerPrefs.GetInt("FIRST_i", 0);
            firstT = PlayerPrefs.GetInt("FIRST_t", 0);
            // For example, saved values 1, 0, 0, 1 log as "1 0 0 1".
            Debug.Log("" + firstS + " " + firstW + " " + firstI + " " + firstT);
        }
        if (Input.GetKeyDown(KeyCode.U))
        {
            firstS = PlayerPrefs.GetInt("FIRST_s", 0);
            firstW = PlayerPrefs.GetInt("FIRST_w", 0);
            firstI = PlayerPrefs.GetInt("FIRST_i", 0);
            firstT = PlayerPrefs.GetInt("FIRST_t", 0);
            Debug.Log("" + firstS + " " + firstW + " " + firstI + " " + firstT);
        }
    }
}
