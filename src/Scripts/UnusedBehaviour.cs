using UnityEngine;


/// <summary>
/// Only holds the public Level field; Start and Update do nothing.
/// </summary>
public class UnusedBehaviour : MonoBehaviour
{
    public int Level;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }
}
