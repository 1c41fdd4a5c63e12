using UnityEngine;

public class linkeWand : MonoBehaviour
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
    /// Touching this wall turns Toni left and drops gameSpeed to 3. It also resets
    /// kanisterWertigkeit to 1. It needs an object named GameManager.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.tag == "Toni")
        {
            GameManager2.leftOn = true;
            GameObject.Find("GameManager").GetComponent<GameManager2>().toniAnim.SetBool("leftOn", true);
            GameObject.Find("GameManager").GetComponent<GameManager2>().BusWandGetroffen();
            GameManager2.kanisterWertigkeit = 1;
        }
    }
}
