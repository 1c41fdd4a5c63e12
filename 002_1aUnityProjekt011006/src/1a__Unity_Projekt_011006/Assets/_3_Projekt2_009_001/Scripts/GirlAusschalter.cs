/*
 * Deactivates its own GameObject when DeactivateMe is called.
 */
using UnityEngine;

public class GirlAusschalter : MonoBehaviour
{
    public void DeactivateMe()
    {
        this.gameObject.SetActive(false);
    }
}
