using UnityEngine;

public class PauseController : MonoBehaviour
{
    public static int stopper = 2;
    public int Stop;
    GameObject fpp;
    GameObject fpc;

    // Start is called before the first frame update
    void Start()
    {
        fpp = GameObject.Find("player");
        fpc = GameObject.Find("FirstPersonCharacter");
    }

    // Update is called once per frame
    void Update()
    {
        Stop = stopper;
        // Only acts once check.start is 1. With stopper at its initial 2, timeScale is never
        // touched.
        if (stopper == 0 && check.start == 1) { Time.timeScale = 0; }
        if (stopper == 1 && check.start == 1) { Time.timeScale = 1; }
    }
}
