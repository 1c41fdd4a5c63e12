using UnityEngine;

public class moveSTrasse : MonoBehaviour
{
    public float streetspeed;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // The negative factor scrolls the texture downward. The offset follows Time.time, not the
        // frame delta.
        Vector2 offset = new Vector2(0,Time.time * streetspeed * -1f ) ;
        GetComponent<Renderer>().material.mainTextureOffset = offset;
    }
}
