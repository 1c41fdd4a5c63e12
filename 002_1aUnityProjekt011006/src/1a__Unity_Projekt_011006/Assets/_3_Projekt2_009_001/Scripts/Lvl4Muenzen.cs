using UnityEngine;

public class Lvl4Muenzen : MonoBehaviour
{
    public GameObject parent;
    public GameObject exPlosion;
    public float abStand;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // parent is the assigned object, not the transform parent. The coin stays abStand above
        // it.
        float myX = parent.transform.position.x;
        float myY = parent.transform.position.y + abStand;

        this.gameObject.transform.position = new Vector2(myX, myY);
    }

    private void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.tag == "Toni")
        {
            exPlosion.SetActive(true);
        }
    }
}
