using UnityEngine;

public class rechteWand : MonoBehaviour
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
    /// Hitting the right wall clears the left state, including the animator flag. It also resets
    /// kanisterWertigkeit to 1.
    /// </summary>
    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.tag == "Toni")
        {
            GameManager2.leftOn = false;
            GameObject.Find("GameManager").GetComponent<GameManager2>().toniAnim.SetBool("leftOn", false);
            GameObject.Find("GameManager").GetComponent<GameManager2>().BusWandGetroffen();
            GameManager2.kanisterWertigkeit = 1;
        }
    }
}
