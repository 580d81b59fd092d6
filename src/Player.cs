/*
 * Moves the player sideways from raw horizontal input within a fixed x range, spawns a projectile
 * at the gun on each Fire1 press, and on contact with a Projectile2 or UFO tag spawns an explosion
 * and destroys both objects.
 */
using UnityEngine;

public class Player : MonoBehaviour
{
    public GameObject Projectile;
    public Transform gun;
    public GameObject explosion;

    public float HorSpeed = 1;
    private Camera cam;

    // Start is called before the first frame update
    void Start()
    {
        cam = Camera.FindObjectOfType<Camera>();
    }

    // Update is called once per frame
    void Update()
    {
        var hor = Input.GetAxisRaw("Horizontal");

        var newPosition = transform.position + new Vector3(hor * HorSpeed * Time.deltaTime, 0, 0);

        // Keeps x within -7.8 to 7.8, so 7.79 plus a 0.05 step becomes 7.8.
        newPosition.x = Mathf.Clamp(newPosition.x, -7.8f, 7.8f);

        transform.position = newPosition;

        if(Input.GetButtonDown("Fire1"))
        {
            Instantiate(Projectile, gun.position, gun.rotation);
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.CompareTag("Projectile2") || collision.CompareTag("UFO"))
        {
            Instantiate(explosion, transform.position, transform.rotation);
            Destroy(collision.gameObject);
            Destroy(gameObject);
        }
    }
}
