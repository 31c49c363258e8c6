using UnityEngine;

public class check : MonoBehaviour
{
    public static int Check;
    public static int RetryFlag;
    public static int start;
    public static int stage;
    public int LastCheckpoint;
    public float time;
    public float Star;

    public static int player;

    public static int stagesentaku;

    /// <summary>
    /// Starts at 2, which matches neither 0 nor 1, so scripts mapping ControlMode to
    /// PauseController.stopper change nothing until it is set.
    /// </summary>
    public static int ControlMode = 2;
    // Start is called before the first frame update
    void Start()
    {
        stagesentaku = 0;
        Check = 0;
        stage = 0;
    }

    // Update is called once per frame
    void Update()
    {
        LastCheckpoint = Check;
        time = Time.timeScale;//timescale取得
        Star = start;
    }
}
