using UnityEngine;

public class kashi : MonoBehaviour
{
    private GameObject kabe;
    private float time; //経過時間
    // Start is called before the first frame update
    void Start()
    {
        check.stage = 4;
        kabe = this.gameObject;
    }

    // Update is called once per frame
    void Update()
    {
        time += Time.deltaTime;//時間計測
        // Every five seconds the wall's renderer is shown for one second, then hidden again by
        // hukashika.
        if (time > 5.0f)
        {
            kashika();
            time = 0;
        }
    }
    public void kashika()
    {
        kabe.GetComponent<MeshRenderer>().enabled = true; //表示
        Invoke("hukashika", 1);
    }

    private void hukashika()
    {
        kabe.GetComponent<MeshRenderer>().enabled = false; // 非表示
    }
}
