/*
 * Respawns the player. When this object drops below y = -10, or its character controller touches
 * an object tagged wa-pu1 to wa-pu4, a new players prefab is created at a fixed point tied to that
 * case, a matching sound plays, and this object is destroyed. Start records stage 2 in the static
 * check.stage.
 */
using UnityEngine;

public class CollisionSpawner : MonoBehaviour
{
    public GameObject players;
    public GameObject PickupSound1;
    public GameObject PickupSound2;
    public GameObject PickupSound3;
    public GameObject PickupSound4;
    public GameObject FallSound;

    // Start is called before the first frame update
    void Start()
    {
        check.stage = 2;
    }

    // Update is called once per frame
    void Update()
    {
        // This fall check runs every frame, independent of collisions, and respawns at the same
        // point as wa-pu4.
        if (transform.position.y < -10)
        {
            // A 180 degree turn about Y makes the new copy face toward negative z.
            Instantiate(players, new Vector3(100, 2, 140), Quaternion.Euler(0f, 180f, 0f));
            FallSound.GetComponent<AudioSource>().Play();
            Destroy(gameObject);
        }
    }

    void OnControllerColliderHit(ControllerColliderHit hit)
    {
        // Destroy takes effect only at the end of the frame, so the later tag checks in this call
        // still run.
        if (hit.gameObject.tag == "wa-pu1")
        {
            Instantiate(players, new Vector3(-50, 2, -140), Quaternion.Euler(0f, 0f, 0f));
            PickupSound1.GetComponent<AudioSource>().Play();
            Destroy(gameObject);
        }
        if(hit.gameObject.tag == "wa-pu2")
        {
            Instantiate(players, new Vector3(0, 2, 140), Quaternion.Euler(0f, 180f, 0f));
            PickupSound2.GetComponent<AudioSource>().Play();
            Destroy(gameObject);
        }
        if (hit.gameObject.tag == "wa-pu3")
        {
            Debug.Log("!");
            Instantiate(players, new Vector3(70, 2, -140), Quaternion.Euler(0f, 0f, 0f));
            PickupSound3.GetComponent<AudioSource>().Play();
            Destroy(gameObject);
        }
        // The y test also catches a fall that is detected during a collision callback.
        if (hit.gameObject.tag == "wa-pu4" ||transform.position.y < -10)
        {
            Instantiate(players, new Vector3(100, 2, 140), Quaternion.Euler(0f, 180f, 0f));
            PickupSound4.GetComponent<AudioSource>().Play();
            Destroy(gameObject);
        }
    }
}
