/*
 * Pushes the projectile straight up with linearly growing speed. When it touches a "hit" or "ship"
 * trigger, it spawns an impact effect, detaches its trail and destroys itself.
 */
using UnityEngine;

public class projectil : MonoBehaviour
{
    public GameObject hit_fx;
    public GameObject trail;

    public float speed = 5;
    public float accel = 5;

    public Rigidbody2D rb;

    // Update is called once per frame
    void Update()
    {
        // Example: speed 5 and accel 5 reach 10 after one second.
        speed = speed + (accel * Time.deltaTime);
        rb.velocity = new Vector2(0, speed);
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "hit" || other.tag == "ship")
            Stop();
    }

    public void Stop()
    {
        if (hit_fx != null)
            Instantiate(hit_fx, new Vector3(transform.position.x, transform.position.y, 0), Quaternion.identity);

        if (trail != null)
        {
            // Unparenting the trail lets it outlive the projectile for 1.25 s instead of vanishing
            // with it.
            Destroy(trail, 1.25f);
            trail.transform.parent = null;
        }

        Destroy(this.gameObject);
    }
}
