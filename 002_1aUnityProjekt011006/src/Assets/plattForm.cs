/*
 * Destroys this platform once the object named ToniTones, found at Start, is more than 15 units
 * above it.
 */
using UnityEngine;

public class plattForm : MonoBehaviour
{
    ToniTones toniTones;
    void Start()
    {
        toniTones = GameObject.Find("ToniTones").GetComponent<ToniTones>();
    }
    void Update()
    {
        if (toniTones.transform.position.y>transform.position.y+15)
        {
            Destroy(gameObject);
        }
    }
}
