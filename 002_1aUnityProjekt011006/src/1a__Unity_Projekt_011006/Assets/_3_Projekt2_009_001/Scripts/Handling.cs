/*
 * Tracks a held pointer through the public OnPointerDown and OnPointerUp methods, and logs every
 * frame while the pointer is held.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Handling : MonoBehaviour
{
    bool ispressed;


    void Update()
    {
        if (!ispressed) return;
        Debug.Log("Hier passiert was...");
    }

    public void OnPointerDown()
    {
        ispressed = true;
    }

    public void OnPointerUp()
    {
        ispressed = false;
    }

    public void Test()
    {

    }


}
