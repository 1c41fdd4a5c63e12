/*
 * Moves the ring up at ringSpeed once StartTheRing is called, destroys it at y 7 or above even if
 * it never moved, and turns on smokeTrails when an object tagged Toni enters its trigger.
 */
using UnityEngine;

public class RingBew : MonoBehaviour
{
    public float ringSpeed;
    public bool ringGo;
    public GameObject smokeTrails;

    void Start()
    {

    }
    public void StartTheRing()
    {
        ringGo = true;
    }
    void Update()
    {
        if (ringGo)
        {
            transform.Translate(Vector2.up * Time.deltaTime * ringSpeed, Space.World);
        }
        if (transform.position.y >= 7f)
        {
            Destroy(gameObject);
        }
    }

    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.tag =="Toni")
        {
            smokeTrails.SetActive(true);
        }
    }

}
