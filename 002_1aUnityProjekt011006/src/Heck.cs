using UnityEngine;

public class Heck : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Logs on every physics step while an object tagged Toni stays inside this trigger.
    /// </summary>
    private void OnTriggerStay2D(Collider2D coll)
    {
        if(coll.gameObject.tag == "Toni")
        {
            Debug.Log("Heck");
        }
    }
}
