using UnityEngine;

/// <summary>
/// Hides its own object when GotHitByThing is called.
/// </summary>
public class GotHit : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void GotHitByThing()
    {
        this.gameObject.SetActive(false);
    }
}
