/*
 * Destroys its GameObject selfdestruct_in seconds after Start; changes to the value after Start
 * have no effect.
 */
using UnityEngine;

public class SelfDestruct : MonoBehaviour {

    public float selfdestruct_in = 4.0f;

    void Start()
    {
        Destroy(gameObject, selfdestruct_in);
    }
}
