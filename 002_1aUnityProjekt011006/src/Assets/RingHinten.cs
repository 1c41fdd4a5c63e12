/*
 * Its Start and Update are empty, so it adds no behaviour at runtime.
 */
using UnityEngine;

public class RingHinten : MonoBehaviour
{

    void Start()
    {

    }

    void Update()
    {

    }
}
