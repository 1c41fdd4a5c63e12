/*
 * Counts hits from objects tagged "ammo". The eighth hit spawns an explosion, moves the ship
 * off-screen to y 111 for three seconds, then returns it to y 3.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Ship : MonoBehaviour
{
    public GameObject explosion;
    public int hit_count = 0;

    /// <summary>
    /// Unity runs an IEnumerator trigger message as a coroutine, so the three-second wait does not
    /// block the frame.
    /// </summary>
    IEnumerator OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "ammo")
        {
            hit_count++;
            if (hit_count >= 8)
            {
                // Resetting the count first means the next destruction again takes eight hits.
                hit_count = 0;
                Instantiate(explosion, transform.position, Quaternion.identity);
                transform.position = new Vector3(transform.position.x, 111, transform.position.z);

                yield return new WaitForSeconds(3f);

                transform.position = new Vector3(transform.position.x, 3, transform.position.z);
            }

        }
    }
}
