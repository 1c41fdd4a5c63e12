using UnityEngine;

/// <summary>
/// Holds a single inspector flag, linksOn. Start and Update do nothing.
/// </summary>
public class Buswand : MonoBehaviour
{
    public bool linksOn;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    
}
