using UnityEngine;

/// <summary>
/// Moves back and forth on x between LeftX and RightX by `speed` units per frame, so the real speed
/// depends on frame rate.
/// </summary>
public class HorizontalMover : MonoBehaviour
{
    private float velocity; //Veloctiy用の変数
    public float speed; // 速度を代入
    bool movingRight = true; // フラグ
    public int StepCount;
    public int LeftX;
    public int RightX;


    // Start is called before the first frame update
    void Start()
    {
        velocity = speed;
    }

    // Update is called once per frame
    void Update()
    {
        if (movingRight == true)
        {
            // 右へ移動する
            transform.position += new Vector3(velocity, 0, 0);
            // Direction flips only after the step, so x can pass RightX by up to one step.
            if (transform.position.x >= RightX)
            {
                movingRight = false;

            }
        }

        else
        {
            // 左へ移動する
            transform.position -= new Vector3(velocity, 0, 0);

            if (transform.position.x <= LeftX)
            {
                movingRight = true;
            }

        }

    }

}
