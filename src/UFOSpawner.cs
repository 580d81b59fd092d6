using UnityEngine;

public class UFOSpawner : MonoBehaviour
{
    public Vector2 Frequency = new Vector2(1.0f, 3.0f);
    public GameObject UFO;

    float nextSpawn;
    // Start is called before the first frame update
    void Start()
    {
        // The delay is drawn between Frequency.x and .y seconds, for example 1 to 3.
        nextSpawn = Random.Range(Frequency.x, Frequency.y);
    }

    // Update is called once per frame
    void Update()
    {
        nextSpawn -= Time.deltaTime;
        // At most one spawn per frame, and the overshoot below zero is dropped.
        if(nextSpawn < 0)
        {
            Instantiate(UFO, transform.position, transform.rotation);
            nextSpawn = Random.Range(Frequency.x, Frequency.y);
        }
    }
}
