/*
 * Moves a projectile straight up or down at Speed units per second, scaled by frame time, and
 * destroys it when it meets a projectile carrying the opposing tag.
 */
using UnityEngine;

public class Projectile : MonoBehaviour
{
    public enum Direction
    {
        UP,
        DOWN
    };

    public Direction direction;

    public float Speed = 1;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        Vector3 newPosition = transform.position;
        if (direction == Direction.UP)
            newPosition.y += Speed * Time.deltaTime;
        else
            newPosition.y -= Speed * Time.deltaTime;
        transform.position = newPosition;
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        // An upward projectile is removed only by Projectile2 contacts, a downward one only by
        // Projectile1; other contacts leave it untouched.
        if (direction == Direction.UP)
        {
            if (collision.CompareTag("Projectile2"))
            {
                Destroy(gameObject);
            }
        }
        else
        {
            if (collision.CompareTag("Projectile1"))
            {
                Destroy(gameObject);
            }
        }
    }
}
