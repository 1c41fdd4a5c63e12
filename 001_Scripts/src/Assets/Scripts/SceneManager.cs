/*
 * Starts four endless firing loops at startup, each spawning an ammo prefab plus a muzzle flash at
 * a randomly jittered spot around its own fixed launch point. Each loop waits half a second, then
 * fires repeatedly with a delay that shrinks by a random step until it cycles back to the full 0.5
 * s.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SceneManager : MonoBehaviour
{
    public GameObject laser_0;
    public GameObject laser_1;
    public GameObject laser_2;
    public GameObject missile;

    public GameObject muzzle_1;
    public GameObject muzzle_2;

    // Start is called before the first frame update
    void Start()
    {
        // The loops run independently; only pos_x differs between them, so each fires from its own
        // column at y -3.7.
        StartCoroutine(Fire(missile, muzzle_1, 6.28f, -3.7f));

        StartCoroutine(Fire(laser_0, muzzle_2, 4.25f, -3.7f));
        StartCoroutine(Fire(laser_1, muzzle_1, 2.18f, -3.7f));
        StartCoroutine(Fire(laser_2, muzzle_1, 0.11f, -3.7f));
    }

    public IEnumerator Fire(GameObject ammo_o, GameObject muzzle_o, float pos_x, float pos_y)
    { 
        var speed_up = 0f;

        yield return new WaitForSeconds(0.5f);

        while (true)
        {
            var offset_x = Random.Range(-0.8f, 0.8f);
            var offset_y = Random.Range(-0.4f, 0.4f);

            Instantiate(ammo_o, new Vector3(pos_x + offset_x, pos_y + offset_y, 0), Quaternion.identity);
            Instantiate(muzzle_o, new Vector3(pos_x + offset_x, pos_y + offset_y, 0), Quaternion.identity);

            yield return new WaitForSeconds(0.5f - speed_up);

            // Example: steps 0.08, 0.09, 0.1, 0.1, 0.09 sum to 0.46, which triggers the reset.
            // Because the reset happens before the next wait, the delay stays above 0.05 s.
            speed_up += Random.Range(0.05f, 0.1f);
            if (speed_up >= 0.45f)
                speed_up = 0;
        }

    }
}
