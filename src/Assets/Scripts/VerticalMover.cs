using UnityEngine;

/// <summary>
/// Moves up and down on y between 2 and 52 by `speed` units per frame, so the real speed depends on
/// frame rate.
/// </summary>
public class VerticalMover : MonoBehaviour
{
    private float velocity; //Veloctiy用の変数
    public float speed; // 速度を代入
    bool movingUp = true; // フラグ
    public int CycleCount;

    // Start is called before the first frame update
    void Start()
    {
        velocity = speed;
    }

    // Update is called once per frame
    void Update()
    { 
    if (movingUp == true) {
                // 上へ移動する
                transform.position += new Vector3(0, velocity, 0);
                // Direction flips only after the step, so y can pass 52 by up to one step.
                if (transform.position.y >= 52f)
                {

                    movingUp = false;
                }
            }

    else {
                // 下へ移動する
                transform.position -= new Vector3(0, velocity, 0);

                if (transform.position.y <= 2)
                {
                movingUp = true;
                }

            }

    }
}
