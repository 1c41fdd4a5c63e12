/*
 * Moves the sky-diver sideways on its own, reverses direction on request after a braking phase,
 * and wraps it around at x ±10. Coins add 1, 5 or 25 points to GameDes.punkteImGame depending on
 * coinType, and rings raise MgmtLvl3.wertigKeit.
 */
using UnityEngine;

public class SkyDivingToni : MonoBehaviour {
    public bool leftOn;
    public float speed;
    public float safeSpeed;
    public Color aufBlendFarbePunkte;
    private Color pointsFarbe;
    public bool reduceSpeed;
    public Sprite ToniSprRechts;
    public Sprite ToniSprLinks;
    public SpriteRenderer spriteRend;
    [Range(7f,25f)]
    public float richtungsSpeed;

	// Use this for initialization
	void Start () {
        // Keeps the Inspector speed as the cruise value that recovery climbs back to.
        safeSpeed = speed;
	}
    public void ErhaltePunkte(int amount)
    {
        GameDes.punkteImGame += amount;
    }
    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.tag == "Coin")
        {
            switch (coll.gameObject.GetComponent<CoinObject>().coinType)
            {
                case 0:
                    ErhaltePunkte(1);
                    break;
                case 1:
                    ErhaltePunkte(5);
                    break;                                
                case 2:
                    ErhaltePunkte(25);
                    break;                
                default:
                    break;
            }
        }
        if (coll.gameObject.tag == "Ring")
        {
            MgmtLvl3.wertigKeit ++;
        }
    }
    // Update is called once per frame
    void Update()
    {
        if (reduceSpeed)
        {
            // Braking lasts speed ÷ richtungsSpeed seconds; for example, 5 at 10 per second flips
            // the direction after about 0.5 s.
            speed -= richtungsSpeed * Time.deltaTime;
            if (speed < 0)
            {
                reduceSpeed = false;
                leftOn = !leftOn;
            }
        }
        if (speed < safeSpeed && !reduceSpeed)
        {
            // Adds 0.1 per frame, not per second, so recovery time depends on frame rate; climbing
            // from 0 to 5 takes about 50 frames.
            speed = speed + 0.1f;
        }

        if (leftOn == true)
        {
            transform.Translate(Vector2.left * speed * Time.deltaTime);
        }
        if (leftOn == false)
        {
            transform.Translate(Vector2.right * speed * Time.deltaTime);
        }

        if (Input.GetButtonDown("Jump"))
        {
            ToniLinks();
        }

        if (Input.GetButtonDown("Submit"))
        {
            ToniRechts();
        }


        // Moving left past x −10 re-enters at 10, and the case below mirrors it; the direction
        // check keeps a diver that has just flipped from being thrown back.
        if (transform.position.x <= -10f && leftOn == true)
        {
            transform.position = new Vector2(10f, transform.position.y);
        }

        if (transform.position.x >= 10f && leftOn == false)
        {
            transform.position = new Vector2(-10f, transform.position.y);
        }

    }

    public void ToniLinks()
    {
        Debug.Log("links");
        // Acts only while moving the other way; the sprite changes at once, but the reversal waits
        // until braking ends.
        if (leftOn == false)
        {
            reduceSpeed = true;
            spriteRend.sprite = ToniSprLinks;
        }
    }

    public void ToniRechts()
    {
        Debug.Log("rechts");
        if (leftOn == true)
        {
            reduceSpeed = true;
            spriteRend.sprite = ToniSprRechts;
        }
    }
}
