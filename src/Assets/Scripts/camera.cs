using UnityEngine;


public class camera : MonoBehaviour
{
    public int PlayerFlag;
    GameObject ca;
    Transform ca1;
    // Start is called before the first frame update
    void Start()
    {
        ca = GameObject.Find("ca");
        ca1 = ca.transform.Find("ca1");
        ca1.GetComponent<Camera>().enabled = false;
    }

    // Update is called once per frame
    void Update()
    {
        // Follows check.player each frame: 1 disables ca1's camera, 0 enables it, and any other
        // value leaves it as is.
        PlayerFlag = check.player;
        if (PlayerFlag == 1) {
        ca1.GetComponent<Camera>().enabled = false;
        }
        else if (PlayerFlag == 0)
        {
            ca1.GetComponent<Camera>().enabled = true;
        }
    }
}
