/*
 * Moves this coin left at 14 units per second in local space.
 */
using UnityEngine;

public class MuenzeLvl5 : MonoBehaviour
{

    void Start()
    {

    }

    void Update()
    {
        transform.Translate(Vector2.left * (14f) * Time.deltaTime);
    }



}
