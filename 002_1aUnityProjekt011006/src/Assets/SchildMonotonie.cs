/*
 * Moves left at GMLVL5.levelSpeed per second; on first contact with Toni it turns off collision
 * between the two colliders, so the player passes through.
 */
using UnityEngine;

public class SchildMonotonie : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
        transform.Translate(Vector2.left * (GMLVL5.levelSpeed) * Time.deltaTime);

    }
    void OnCollisionEnter2D(Collision2D collision)
    {
        
        if (collision.gameObject.tag == "Toni")
        {
            Physics2D.IgnoreCollision(collision.collider, gameObject.GetComponent<Collider2D>());
        }
    }
}
