/*
 * Ends a stage when the Emerald object is touched. The static flag it sets is read by timetrial to
 * freeze and save the time, and three seconds later the main scene loads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class jewerly : MonoBehaviour
{

    public static float EmeraldCollected = 0;
    GameObject SC;

    // Start is called before the first frame update
    void Start()
    {
        SC = GameObject.Find("TextSC");
        SC.GetComponent<Text>().enabled = false;
        PauseController.stopper = 1;
    }

    // Update is called once per frame
    void Update()
    {
        // Set every frame so timetrial's clock keeps running.
        PauseController.stopper = 1;
        if (EmeraldCollected == 1)//エメラルドを拾ったら
        {
            check.RetryFlag = 1;
            Invoke("load", 3);//メインシーンにジャンプ
        }
    }

    void OnControllerColliderHit(ControllerColliderHit hit)
    {
        // エメラルドに手が触れた
        if (hit.gameObject.name == "Emerald")
        {
            EmeraldCollected = 1;
            //スコアのテキスト表示
            SC.GetComponent<Text>().enabled = true;
            Destroy(hit.gameObject);
        }
    }

    void load()
    {
        // Cleared before loading because the static survives the scene change.
        EmeraldCollected = 0;
        SceneManager.LoadScene("main");
    }
}
