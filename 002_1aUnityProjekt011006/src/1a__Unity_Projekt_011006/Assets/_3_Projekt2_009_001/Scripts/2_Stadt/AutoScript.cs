/*
 * A car that moves down the screen at one eighth of GameManager2's static gameSpeed until it
 * passes y -8.75. At that point it asks the GameManager object for a new car and destroys itself.
 * While the object tagged Toni stays in its trigger, the car stops and pins gameSpeed and
 * kanisterWertigkeit to 1. When Toni leaves, gameSpeed is set back to 7.
 */
using UnityEngine;

public class AutoScript : MonoBehaviour
{



    public bool toniKontakt;


    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(toniKontakt == true)
        {
            GameManager2.gameSpeed = 1;
            GameManager2.kanisterWertigkeit = 1;
        }
        else
        {
            transform.Translate(Vector2.down * Time.deltaTime * (GameManager2.gameSpeed / 8), Space.World);
        }
        
        if(transform.position.y <= -8.75f)
        {
            GameObject.Find("GameManager").GetComponent<GameManager2>().NeuesAuto();
            Destroy(this.gameObject);
        }
        
    }

    void OnTriggerStay2D(Collider2D coll)
    {
        if(coll.gameObject.tag == "Toni")
        {
            Debug.Log("Heck");
            toniKontakt = true;
        }

    }
    void OnTriggerExit2D(Collider2D coll)
    {
        if (coll.gameObject.tag == "Toni")
        {
            Debug.Log("verlasse Heck");
            toniKontakt = false;
            GameManager2.gameSpeed = 7;
        }

    }
}
