/*
 * Deactivates its own GameObject when Aus is called.
 */
using UnityEngine;

public class Blende : MonoBehaviour
{
    public void Aus()
    {
        this.gameObject.SetActive(false);
    }
}
