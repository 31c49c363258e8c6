using UnityEngine;

public class sound : MonoBehaviour
{
    public AudioClip Clip;
    private float time; //経過時間
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        time += Time.deltaTime;//時間計測
        // Every five seconds the clip plays twice: once now and once more a second later through
        // sounds1.
        if (time > 5.0f)
        {
            sounds();
            time = 0;
        }
    }

    private void sounds()
    {
        AudioSource.PlayClipAtPoint(Clip, transform.position);
        Invoke("sounds1", 1);
    }

    private void sounds1()
    {
        AudioSource.PlayClipAtPoint(Clip, transform.position);
    }
}
