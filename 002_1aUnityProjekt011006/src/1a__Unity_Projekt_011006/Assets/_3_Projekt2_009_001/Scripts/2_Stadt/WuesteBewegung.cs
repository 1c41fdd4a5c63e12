using UnityEngine;

/// <summary>
/// Scrolls left at the shared level speed, so it stops when GMLVL5 slows to zero.
/// </summary>
public class WuesteBewegung : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        transform.Translate(Vector2.left * GMLVL5.levelSpeed * Time.deltaTime, Space.World);
    }
}
