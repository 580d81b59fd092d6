/*
 * Moves a UFO in random discrete steps on a fixed timer, fires projectiles at random intervals,
 * and on contact with a Projectile1 or Player tag spawns an explosion and destroys both objects.
 * Both timers count down by frame time and reset once they drop below zero.
 */
using UnityEngine;

public class UFO : MonoBehaviour
{
    public float HorStep = 1.0f;
    public float VertStep = 0.5f;
    public float UpdateFrequency = 1.0f;
    public Vector2 ShootingFrequency = new Vector2(1.0f, 10.0f);

    private float lastUpdate;
    private float lastShot;

    public GameObject Projectile;
    public Transform gun;
    public GameObject explosion;
    // Start is called before the first frame update
    void Start()
    {
        lastUpdate = UpdateFrequency;
        lastShot = Random.Range(ShootingFrequency.x, ShootingFrequency.y);
    }

    // Update is called once per frame
    void Update()
    {
        lastUpdate -= Time.deltaTime;
        lastShot -= Time.deltaTime;

        if (lastUpdate < 0)
        {
            Vector3 step = Vector3.zero;
            // The integer Range excludes its upper bound, so this yields -1, 0 or 1 steps.
            step.x = Random.Range(-1, 2) * HorStep;
            // Eleven outcomes, 0 to 10, of which three move down, about 27%.
            if (Random.Range(0, 11) < 3)
                step.y = -VertStep;

            var newPosition = transform.position + step;
            newPosition.x = Mathf.Clamp(newPosition.x, -7.8f, 7.8f);
            transform.position = newPosition;

            lastUpdate = UpdateFrequency;
        }

        if(lastShot < 0)
        {
            Instantiate(Projectile, gun.position, gun.rotation);
            lastShot = Random.Range(ShootingFrequency.x, ShootingFrequency.y);
        }
    }


    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.CompareTag("Projectile1") || collision.CompareTag("Player"))
        {
            Instantiate(explosion, transform.position, transform.rotation);
            Destroy(collision.gameObject);
            Destroy(gameObject);
        }
    }
}
