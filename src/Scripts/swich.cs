/*
 * Opens paths in a switch stage. Touching a switch tagged switch1, switch2 or switch3 sets a
 * matching static flag and plays a sound. From then on, Update destroys every object carrying that
 * tag or its paired tag (switch11, switch22, switch33) each frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class swich : MonoBehaviour
{
    /// <summary>
    /// The flags are static floats where 1 means pressed; Start does not reset them, so they keep
    /// their value across scene loads.
    /// </summary>
    public static float first = 0; //1つ目のスイッチが押されているかどうか
    public static float second = 0; //2つ目のスイッチが押されているかどうか
    public static float third = 0; //3つ目のスイッチが押されているかどうか
    public AudioClip sound1;

    // Start is called before the first frame update
    void Start()
    {
        check.stage = 1;
    }

    // Update is called once per frame
    void Update()
    {
        // These lookups run every frame whether or not a flag is set, so objects with these tags
        // that appear later are also removed once their flag is 1.
        var firstobject = GameObject.FindGameObjectsWithTag("switch1");
        var firstobject2 = GameObject.FindGameObjectsWithTag("switch11");
        var secondobject = GameObject.FindGameObjectsWithTag("switch2");
        var secondobject2 = GameObject.FindGameObjectsWithTag("switch22");
        var thirdobject = GameObject.FindGameObjectsWithTag("switch3");
        var thirdobject2 = GameObject.FindGameObjectsWithTag("switch33");
        if (first == 1) //一つ目のスイッチが押されてたらオブジェクトを消去
        {
            foreach (GameObject switch1 in firstobject)
            {
                Destroy(switch1);
            }
            foreach (GameObject switch11 in firstobject2)
            {
                Destroy(switch11);
            }
        }
        if (second == 1) //二つ目のスイッチが押されてたらオブジェクトを消去
        {
            foreach (GameObject switch2 in secondobject)
            {
                Destroy(switch2);
            }
            foreach (GameObject switch22 in secondobject2)
            {
                Destroy(switch22);
            }
        }
        if (third == 1) //三つ目のスイッチが押されてたらオブジェクトを消去
        {
            foreach (GameObject switch3 in thirdobject)
            {
                Destroy(switch3);
            }
            foreach (GameObject switch33 in thirdobject2)
            {
                Destroy(switch33);
            }
        }
    }
  
    void OnControllerColliderHit(ControllerColliderHit hit)
    {
        // The touched switch carries the tag itself, so it is destroyed along with its paired
        // objects on the next Update.
        if (hit.gameObject.tag == "switch1")//一つ目のスイッチに触れていたら
        {
            first = 1;
            AudioSource.PlayClipAtPoint(sound1, transform.position);
        }
        else if (hit.gameObject.tag == "switch2")//二つ目のスイッチに触れていたら
        {
            second = 1;
            AudioSource.PlayClipAtPoint(sound1, transform.position);
        }
        if (hit.gameObject.tag == "switch3")//三つ目のスイッチに触れていたら
        {
            third = 1;
            AudioSource.PlayClipAtPoint(sound1, transform.position);
        }
    }
}
