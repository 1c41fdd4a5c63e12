/*
 * Forwards StartTheRing to the RingBew component on its parent object.
 */
using UnityEngine;

public class hinWeis : MonoBehaviour
{
    public void StartTheRing()
    {
        this.gameObject.transform.parent.gameObject.GetComponent<RingBew>().StartTheRing();
    }
}
