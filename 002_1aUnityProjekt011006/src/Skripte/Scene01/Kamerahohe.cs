using UnityEngine;
using UnityEngine.SceneManagement;

public class Kamerahohe : MonoBehaviour
{
    [Range(-10, 10)]
    public float Kameradifferenz;
    public GameObject Toni;
    // Start is called before the first frame update
    void Start()
    {
        
    }
    private void Update()
    {
        // Keeps the camera's x and trails Toni's y by Kameradifferenz, with z fixed at -10. For
        // example, Toni at y 5 with a difference of 2 puts the camera at y 3.
        transform.position = new Vector3(transform.position.x, Toni.transform.position.y - Kameradifferenz, -10);
    }
}
