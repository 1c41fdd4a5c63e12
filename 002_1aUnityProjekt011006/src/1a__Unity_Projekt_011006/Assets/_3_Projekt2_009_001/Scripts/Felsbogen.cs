using UnityEngine;

public class Felsbogen : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.tag == "Toni")
        {
            GameObject.Find("Toni").GetComponent<SandSurferToni>().HuerdeGetroffen();
            // The parent is destroyed, so the whole arch group disappears. An object named "Toni"
            // must exist.
            Destroy(this.gameObject.transform.parent.gameObject);
        }
    }
}
