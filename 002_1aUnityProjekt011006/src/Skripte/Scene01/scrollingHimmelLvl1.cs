using UnityEngine;

public class scrollingHimmelLvl1 : MonoBehaviour
{
    [Range(-1, 1)]
    public float speed;
    // Start is called before the first frame update
    void Start()
    {
        
    }
    private void Update()
    {
        // The offset grows with total elapsed time, so speed is the scroll rate per second.
        Vector2 offset1 = new Vector2(Time.time * speed, 0);
        GetComponent<Renderer>().material.mainTextureOffset = offset1;
    }
}
