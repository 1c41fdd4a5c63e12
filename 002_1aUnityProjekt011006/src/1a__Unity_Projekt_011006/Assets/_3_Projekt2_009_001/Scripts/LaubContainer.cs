using UnityEngine;

public class LaubContainer : MonoBehaviour
{
    public GameObject ToniTones;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // x stays at 0, and only Toni's height is followed.
        transform.position = new Vector2(0f, this.ToniTones.transform.position.y);
    }
}
