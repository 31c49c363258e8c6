/*
 * Drives a stage-select area. Touching a stage marker pauses play, shows that stage's prompt
 * object and remembers the choice, and Return then loads the chosen scene. Each frame it forces
 * check.player to 1 and maps the shared check.ControlMode onto PauseController.stopper, so mode 0
 * pauses and mode 1 resumes. The chosen index goes into check.stagesentaku, which timetrial later
 * reads to pick the ranking keys for the finished run.
 */
using UnityEngine;

using UnityEngine.SceneManagement;

public class stage : MonoBehaviour
{
    public int CurrentMode;

    Transform t1;
    Transform t3;
    Transform t4;
    Transform t2;

    int mode = 2;
    /// <summary>
    /// Starts at 5, which matches no branch in Update, so Return does nothing until a marker has
    /// been touched.
    /// </summary>
    int selectedStage = 5;
    GameObject Player;
    GameObject stageall;
    public GameObject Players;

    // Start is called before the first frame update
    void Start()
    {
        stageall = GameObject.Find("stageall");
        t1 = stageall.transform.Find("stage1try");
        t2 = stageall.transform.Find("stage2try");
        t3 = stageall.transform.Find("stage3try");
        t4 = stageall.transform.Find("stage4try");

        Player = GameObject.Find("mainplayer");
    }

    // Update is called once per frame
    void Update()
    {
        check.player = 1;
        // Mode 2, the starting value of check.ControlMode, leaves stopper untouched.
        mode = check.ControlMode;
        CurrentMode = mode;
        if (mode == 0)
        {
            PauseController.stopper = 0;
        }
        else if(mode == 1)
        {
            PauseController.stopper = 1;
        }

        if (selectedStage == 1) { 
            if (Input.GetKeyDown(KeyCode.Return))
            {
                // The stage index is set before loading so the next scene can tell which stage is
                // running, and ControlMode 1 means play resumes under the mode mapping.
                check.stagesentaku = 1;
                SceneManager.LoadScene("switch");
                check.ControlMode = 1;
            }
        }
        else if(selectedStage == 2)
        {
            if (Input.GetKeyDown(KeyCode.Return))
            {
                check.stagesentaku = 2;
                check.ControlMode = 1;
                SceneManager.LoadScene("wa-pu");
            }
        }
        else if (selectedStage == 3)
        {
            if (Input.GetKeyDown(KeyCode.Return))
            {
                check.stagesentaku = 3;
                SceneManager.LoadScene("iraira");
                check.ControlMode = 1;
            }
        }
        else if (selectedStage == 4)
        {
            if (Input.GetKeyDown(KeyCode.Return))
            {
                check.stagesentaku = 4;
                SceneManager.LoadScene("toumei");
                check.ControlMode = 1;
            }
        }
    }

    void OnControllerColliderHit(ControllerColliderHit hit)
    {
        // The four checks are independent ifs, so the marker hit last sets selectedStage; prompts
        // already shown are not turned off here.
        if (hit.gameObject.name == "stage1")
        {
            check.ControlMode = 0;
            t1.gameObject.SetActive(true);
            selectedStage = 1;
        }
        if (hit.gameObject.name == "stage2")
        {
            check.ControlMode = 0;
            t2.gameObject.SetActive(true);
            selectedStage = 2;
        }
        if (hit.gameObject.name == "stage3")
        {
            check.ControlMode = 0;
            t3.gameObject.SetActive(true);
            selectedStage = 3;
        }
        if (hit.gameObject.name == "stage4")
        {
            check.ControlMode = 0;
            t4.gameObject.SetActive(true);
            selectedStage = 4;
        }
    }
}
