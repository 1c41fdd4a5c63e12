using UnityEngine;

public class Markierung : MonoBehaviour
{
    public GameObject Toni;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Toni's height maps to the marker's x. For example, y = 50 gives 800 - 300 = 500.
        gameObject.transform.localPosition = new Vector2(800 - Toni.transform.position.y * 6, 0);
    }
}
