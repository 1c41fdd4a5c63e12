/*
 * Controls the sand-surfer player: jumping, ducking, scoring on collisions and hit feedback.
 * Keyboard input in Update and the public UI handlers share the same steps. A jump sets an upward
 * velocity of 10 and blocks further jumps until a collision sets jumpOn again; ducking moves
 * kopfTrigger from obenPos to untenPos, and Aufrichten moves it back. Coins add 50 and obstacles
 * take 25, each guarded by a flag that Invoke clears 0.5 s later. The shared GameDes.punkteImGame
 * is clamped to zero at the start of each frame.
 */
using UnityEngine;

public class SandSurferToni : MonoBehaviour {
    public bool bodenKontakt;
    public bool jumpOn;
    public bool springenOn;
    public bool duckenOn;
    public GameObject trAil;
    public GameObject gotHitObj;
    private SpriteRenderer spriteRend;
    /// <summary>
    /// Used as 0 standing, 1 jumping and 2 ducking, so at least three sprites are needed.
    /// </summary>
    public Sprite[] sprites;
    public Transform obenPos;
    public Transform untenPos;
    public GameObject kopfTrigger;
    public GameObject loseAnim;
    public bool OnlyOnHit;
    public bool OnlyOnHitCoins;
	// Use this for initialization
	void Start () {
        spriteRend = gameObject.GetComponent<SpriteRenderer>();
        kopfTrigger.transform.position = obenPos.position;
        jumpOn = true;
	}
	
	// Update is called once per frame
	void Update () {
        // HuerdeGetroffen can push the score below zero; for example, 10 minus 25 gives −15, which
        // becomes 0 here on the next frame.
        if (GameDes.punkteImGame < 0)
        {
            GameDes.punkteImGame = 0;
        }
        trAil.SetActive(bodenKontakt);
        if (Input.GetButtonDown("Jump")&&jumpOn)
        {
            GetComponent<Rigidbody2D>().velocity = new Vector2(0, 10);
            jumpOn = false;
            bodenKontakt = false;
            spriteRend.sprite = sprites[1];
        }
        // Only the release restores the standing sprite; jumpOn stays false until a collision sets
        // it again.
        if (Input.GetKeyUp(KeyCode.Space))
        {
            spriteRend.sprite = sprites[0];
        }
        if (Input.GetButtonDown("Submit"))
        {
            spriteRend.sprite = sprites[2];
            kopfTrigger.transform.position = untenPos.position;
        }
        if (Input.GetKeyUp(KeyCode.Return))
        {
            Aufrichten();
        }

	}

    public void OnPointerDownSpringen()
    {
        if (jumpOn)
        {
            GetComponent<Rigidbody2D>().velocity = new Vector2(0, 10);
            jumpOn = false;
            bodenKontakt = false;
            spriteRend.sprite = sprites[1];
        }
        

    }
    public void OnPointerUpSpringen()
    {
        spriteRend.sprite = sprites[0];
    }

    public void OnPointerDownDucken()
    {
        spriteRend.sprite = sprites[2];
        kopfTrigger.transform.position = untenPos.position;
    }
    public void OnPointerUpDucken()
    {
        Aufrichten();
    }
    public void Springen()
    {
        if (jumpOn)
        {
            GetComponent<Rigidbody2D>().velocity = new Vector2(0, 10);
            jumpOn = false;
            bodenKontakt = false;
            spriteRend.sprite = sprites[1];
        }
    }
    public void Ducken()
    {
        spriteRend.sprite = sprites[2];
        kopfTrigger.transform.position = untenPos.position;
    }
    public void Aufrichten()
    {
        spriteRend.sprite = sprites[0];
        kopfTrigger.transform.position = obenPos.position;
    }

    void OnCollisionEnter2D(Collision2D coll)
    {
        Debug.Log(GameDes.punkteImGame);
        if (coll.gameObject.tag == "Boden")//Reset auf Jump
        {
            bodenKontakt = true;
            jumpOn = true;
        }


        if (coll.gameObject.tag == "Coin")
        {
            if (!OnlyOnHitCoins)
            {
                Debug.Log("Collision mit einer Münze");
                OnlyOnHitCoins = true;
                GameDes.punkteImGame += 50;
                Debug.Log("Gewinne Punkte");
                // The coin is destroyed even when the flag blocks the points, so a second coin
                // touched within 0.5 s gives nothing.
                Invoke("ResetMuenzeBool",0.5f);
            }
            Destroy(coll.gameObject);
        }

        if (coll.gameObject.tag == "Huerde" && !OnlyOnHit)
        {
            Debug.Log("Collision mit Kamel oder Kaktus");
            OnlyOnHit = true;
            gotHitObj.SetActive(true);
            Destroy(coll.gameObject);
            Invoke("ResetBool",0.5f);
            loseAnim.SetActive(true);
            // Points drop only when at least 25 remain, so this path never goes below zero.
            if (GameDes.punkteImGame >= 25)
            {
                GameDes.punkteImGame -= 25;
                Debug.Log("Verliere Punkte durch Kaktus oder Kamel");
            }
        }
    }

    public void ResetBool()
    {
        OnlyOnHit = false;
    }

    public void ResetMuenzeBool()
    {
        OnlyOnHitCoins = false;
    }
    public void DeactiveAnim()
    {
        loseAnim.SetActive(false);
    }
    public void HuerdeGetroffen()
    {
        gotHitObj.SetActive(true);
        loseAnim.SetActive(true);
        Debug.Log("Treffe auf Felsbogen habe : " + GameDes.punkteImGame);
        if (GameDes.punkteImGame >= 0)
        {
            GameDes.punkteImGame -= 25;
            Debug.Log("Verliere Punkte durch Kaktus oder Kamel");
        }

        loseAnim.SetActive(true);
        Debug.Log("Verliere Punkte durch Felsbogen");
    }
    void OnCollisionStay2D(Collision2D collstay)
    {
        if (collstay.gameObject.tag == "Boden")
        {
            bodenKontakt = true;

        }
        // Set on any collision that lasts into this frame, not only Boden, so resting on any
        // collider re-enables jumping.
        jumpOn = true;
    }
    void OnCollisionExit2D(Collision2D collE)
    {
        // Leaving the ground hides the trail on the next Update.
        if (collE.gameObject.tag == "Boden")
        {
            bodenKontakt = false;

        }
    }
}
