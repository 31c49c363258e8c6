/*
 * Respawns the player at the last checkpoint reached after a fall, and records checkpoints as they
 * are touched. The index lives in the shared static check.Check, so it carries over to the newly
 * spawned copy.
 */
using UnityEngine;

public class checkpoint : MonoBehaviour
{

    int checks;
    Vector3 target;

    public GameObject players;
    GameObject Player;
    public GameObject FirstSound;
    public GameObject SecondSound;
    public GameObject ThirdSound;
    // Start is called before the first frame update
    void Start()
    {
        check.stage = 3;
        target = transform.position;
        checks = check.Check;
        Player = GameObject.Find("player");
    }

    // Update is called once per frame
    void Update()
    {
        checks = check.Check;
        // Falling below y = -10 counts as a fall. A fresh player prefab is spawned at the position
        // for the current index, that index's sound plays, and this object removes itself; an
        // index above 2 matches no branch.
        if (transform.position.y < -10f)
        {
            if (checks == 0)
            {
                Instantiate(players, new Vector3(-8, 2, -8), Quaternion.Euler(0, 45, 0));
                FirstSound.GetComponent<AudioSource>().Play();
                Destroy(gameObject);
            }
            if (checks == 1)
            {
                Instantiate(players, new Vector3(118, 2, 118), Quaternion.Euler(0, 45, 0));
                SecondSound.GetComponent<AudioSource>().Play();
                Destroy(gameObject);
            }
            if (checks == 2)
            {
                Instantiate(players, new Vector3(263, 2, 128), Quaternion.Euler(0, 45, 0));
                ThirdSound.GetComponent<AudioSource>().Play();
                Destroy(gameObject);
            }
        }
    }

    void OnControllerColliderHit(ControllerColliderHit hit)
    {
        // チェックポイントに手が触れた
        if (hit.gameObject.name == "check1")
        {
            // The marker is destroyed so it cannot be touched again.
            check.Check = 1;
            Destroy(hit.gameObject);
        }
        if (hit.gameObject.name == "check2")
        {
            check.Check = 2;
            Destroy(hit.gameObject);
        }
    }
}
