/*
 * Runs the ranking board area. Touching one of four score markers pauses play, loads that stage's
 * five best times from PlayerPrefs and shows them on a result panel, and pressing N closes it and
 * respawns the player. It reads the same keys that timetrial writes, one suffix per stage. Like
 * stage.cs, it forces check.player to 1 each frame and maps check.ControlMode onto
 * PauseController.stopper, so mode 0 pauses and mode 1 resumes.
 */
using UnityEngine;

using UnityEngine.UI;

public class ranking : MonoBehaviour
{
    /// <summary>
    /// Filled from PlayerPrefs by whichever ranking_ routine ran last; the U key logs four of them.
    /// </summary>
    public static int first;
    public static int second;
    public static int third;
    public static int fourth;
    public static int fifth;

    public UnityEngine.UI.Text Result;
    public UnityEngine.UI.Text firsts;
    public UnityEngine.UI.Text seconds;
    public UnityEngine.UI.Text thirds;
    public UnityEngine.UI.Text fourths;
    public UnityEngine.UI.Text fifths;

    Transform resultPanel;
    GameObject resultRoot;
    /// <summary>
    /// 0 means no board is open; 1 to 4 record which score marker was touched and pick the respawn
    /// point.
    /// </summary>
    int selectedStage;
    public GameObject Players;
    GameObject Player;
    private int mode = 2;
    public int CurrentMode;
    // Start is called before the first frame update
    void Start()
    {
        resultRoot = GameObject.Find("Result");
        resultPanel = resultRoot.transform.Find("result");
        selectedStage = 0;
        Player = GameObject.Find("mainplayer");
    }

    // Update is called once per frame
    void Update()
    {
        mode = check.ControlMode;
        CurrentMode = mode;
        check.player = 1;

        if (mode == 0)
        {
            // stopper 0 stops the timer script, and once check.start is 1 PauseController sets
            // timeScale to 0.
            PauseController.stopper = 0;
        }
        else if (mode == 1)
        {
            PauseController.stopper = 1;
        }

        // With a board open, N hides the panel, spawns a fresh player prefab in front of that
        // board, resumes play, sets check.player to 0, and then destroys this object, which is the
        // player that touched the marker. With no board open (0), the panel is still hidden and
        // play resumed, but nothing is spawned or destroyed, and the next Update sets check.player
        // back to 1.
        if (Input.GetKeyDown(KeyCode.N))
        {
            check.ControlMode = 1;
            resultPanel.gameObject.SetActive(false);
            if (selectedStage == 1)
            {
                Instantiate(Players, new Vector3(-35, 2, 30), Quaternion.identity);
            }
            else if (selectedStage == 2)
            {
                Instantiate(Players, new Vector3(-15, 2, 30), Quaternion.identity);
            }
            else if (selectedStage == 3)
            {
                Instantiate(Players, new Vector3(5, 2, 30), Quaternion.identity);
            }
            else if (selectedStage == 4)
            {
                Instantiate(Players, new Vector3(25, 2, 30), Quaternion.identity);
            }
            check.ControlMode = 1;
            check.player = 0;
            if(selectedStage != 0)
            {
                selectedStage = 0;
                Destroy(this.gameObject);
            }
        }

        if (Input.GetKeyDown(KeyCode.U))
        { //確認用
            Debug.Log(first + " " + second + " " + third + " " + fourth);
        }
    }

    void OnControllerColliderHit(ControllerColliderHit hit)
    {
        // Each marker sets mode 0 so the next Update pauses play, then fills the labels before
        // showing the panel.
        if (hit.gameObject.name == "score1")
        {
            check.ControlMode = 0;
            selectedStage = 1;
            Result.text = "Stage1 Ranking";
            ranking_s();
            resultPanel.gameObject.SetActive(true);
        }
        if (hit.gameObject.name == "score2")
        {
            check.ControlMode = 0;
            selectedStage = 2;
            Result.text = "Stage2 Ranking";
            ranking_w();
            resultPanel.gameObject.SetActive(true);
        }
        if (hit.gameObject.name == "score3")
        {
            check.ControlMode = 0;
            selectedStage = 3;
            Result.text = "Stage3 Ranking";
            ranking_i();
            resultPanel.gameObject.SetActive(true);
        }
        if (hit.gameObject.name == "score4")
        {
            check.ControlMode = 0;
            selectedStage = 4;
            Result.text = "Stage4 Ranking";
            ranking_t();
            resultPanel.gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// The four ranking_ routines differ only in key suffix: _s, _w, _i and _t for stages 1 to 4.
    /// </summary>
    private void ranking_s()
    {
        first = PlayerPrefs.GetInt("FIRST_s", 0);
        second = PlayerPrefs.GetInt("SECOND_s", 0);
        third = PlayerPrefs.GetInt("THIRD_s", 0);
        fourth = PlayerPrefs.GetInt("FOURTH_s", 0);
        fifth = PlayerPrefs.GetInt("FIFTH_s", 0);
        Hyouji(first, firsts);
        Hyouji(second, seconds);
        Hyouji(third, thirds);
        Hyouji(fourth, fourths);
        Hyouji(fifth, fifths);
    }
    private void ranking_w()
    {
        first = PlayerPrefs.GetInt("FIRST_w", 0);
        second = PlayerPrefs.GetInt("SECOND_w", 0);
        third = PlayerPrefs.GetInt("THIRD_w", 0);
        fourth = PlayerPrefs.GetInt("FOURTH_w", 0);
        fifth = PlayerPrefs.GetInt("FIFTH_w", 0);
        Hyouji(first, firsts);
        Hyouji(second, seconds);
        Hyouji(third, thirds);
        Hyouji(fourth, fourths);
        Hyouji(fifth, fifths);
    }
    private void ranking_i()
    {
        first = PlayerPrefs.GetInt("FIRST_i", 0);
        second = PlayerPrefs.GetInt("SECOND_i", 0);
        third = PlayerPrefs.GetInt("THIRD_i", 0);
        fourth = PlayerPrefs.GetInt("FOURTH_i", 0);
        fifth = PlayerPrefs.GetInt("FIFTH_i", 0);
        Hyouji(first, firsts);
        Hyouji(second, seconds);
        Hyouji(third, thirds);
        Hyouji(fourth, fourths);
        Hyouji(fifth, fifths);
    }
    private void ranking_t()
    {
        first = PlayerPrefs.GetInt("FIRST_t", 0);
        second = PlayerPrefs.GetInt("SECOND_t", 0);
        third = PlayerPrefs.GetInt("THIRD_t", 0);
        fourth = PlayerPrefs.GetInt("FOURTH_t", 0);
        fifth = PlayerPrefs.GetInt("FIFTH_t", 0);
        Hyouji(first, firsts);
        Hyouji(second, seconds);
        Hyouji(third, thirds);
        Hyouji(fourth, fourths);
        Hyouji(fifth, fifths);
    }

    /// <summary>
    /// Formats total seconds as mm:ss with a leading zero on each part below 10. For example, 125
    /// gives 2 and 5, shown as 02:05, and 605 gives 10:05. Minutes are not capped, so 6000 shows
    /// 100:00. Zero shows 00:00, and a negative value leaves the label unchanged.
    /// </summary>
    void Hyouji(int totalSeconds, Text label)
    {
        if (totalSeconds > 0)
        {
            if (totalSeconds / 60 >= 10 && totalSeconds % 60 >= 10)
            {
                label.text = totalSeconds / 60 + ":" + totalSeconds % 60;
            }
            else if (totalSeconds / 60 >= 10 && totalSeconds % 60 < 10)
            {
                label.text = totalSeconds / 60 + ":0" + totalSeconds % 60;
            }
            else if (totalSeconds / 60 < 10 && totalSeconds % 60 >= 10)
            {
                label.text = "0" + totalSeconds / 60 + ":" + totalSeconds % 60;
            }
            else if (totalSeconds / 60 < 10 && totalSeconds % 60 < 10)
            {
                label.text = "0" + totalSeconds / 60 + ":0" + totalSeconds % 60;
            }
        }
        else if(totalSeconds == 0)
        {
            label.text = "00:00";
        }
    }
}
