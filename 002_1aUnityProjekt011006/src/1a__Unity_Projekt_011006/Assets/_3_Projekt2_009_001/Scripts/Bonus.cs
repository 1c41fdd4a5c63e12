/*
 * A pickup that decides its kind once in Start and pays out on contact with the object tagged
 * Toni. A single draw of 1 to 4 decides the kind: draws 1 and 3 pick a points tier from the
 * parent's height, draw 2 makes an invisible super-jump bonus with the body sprite swapped, and
 * draw 4 removes the object. On contact, type 0 calls SuperJump on ToniTones, types 1 to 3 pass
 * the tier to ErhaltePunkte, and the pickup then destroys itself.
 */
using UnityEngine;

public class Bonus : MonoBehaviour
{
    /// <summary>
    /// Keeps its inspector value when no height threshold is met, since the tier checks only ever
    /// assign 1 to 3.
    /// </summary>
    public int bonusTyp;
    public Sprite[] bonusSpr;
    SpriteRenderer mySpriteRend;
    public Color unsichtbar;
    public Sprite regenBogenAst;
    public GameObject boDy;

    // Start is called before the first frame update
    void Start()
    {
        mySpriteRend = GetComponent<SpriteRenderer>();
        int Zufall = Random.Range(1, 5);
        switch (Zufall)
        {
            case 1:
                // Tiers are checked in rising order, so the highest match wins. A parent at y 60
                // gives ebene 12, which means tier 2 with bonusSpr[2]. Below y 5 nothing changes.
                float ebene = transform.parent.position.y / 5;
                if (ebene >= 1)
                {
                    mySpriteRend.sprite = bonusSpr[1];
                    bonusTyp = 1;
                }
                if (ebene >= 10)
                {
                    mySpriteRend.sprite = bonusSpr[2];
                    bonusTyp = 2;
                }
                if (ebene >= 20)
                {
                    mySpriteRend.sprite = bonusSpr[3];
                    bonusTyp = 3;
                }
                break;
            case 2:
                float ebene2 = transform.parent.position.y / 5;
                if (ebene2 >= 10)
                {
                    mySpriteRend.sprite = bonusSpr[0];
                    bonusTyp = 0;
                    mySpriteRend.color = unsichtbar;
                    boDy.GetComponent<SpriteRenderer>().sprite = regenBogenAst;
                }
                mySpriteRend.sprite = bonusSpr[0];
                bonusTyp = 0;
                mySpriteRend.color = unsichtbar;
                boDy.GetComponent<SpriteRenderer>().sprite = regenBogenAst;
                break;
            case 3:
                float ebene3 = transform.parent.position.y / 5;
                if (ebene3 >= 1)
                {
                    mySpriteRend.sprite = bonusSpr[1];
                    bonusTyp = 1;
                }
                if (ebene3 >= 10)
                {
                    mySpriteRend.sprite = bonusSpr[2];
                    bonusTyp = 2;
                }
                if (ebene3 >= 20)
                {
                    mySpriteRend.sprite = bonusSpr[3];
                    bonusTyp = 3;
                }
                break;
            case 4:
                // Each of the four draws is equally likely, so about a quarter of the bonuses
                // vanish at start.
                Destroy(this.gameObject);
                break;
        }
    }

        // Update is called once per frame
        void Update()
    {
        
    }


    private void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.tag == "Toni")
        {
            // A bonusTyp outside 0 to 3 matches no case, but the pickup is still destroyed below.
            switch (bonusTyp)
            {
                case 0:
                    GameObject.Find("ToniTones").GetComponent<ToniTones>().SuperJump();
                    break;

                case 1:
                    GameObject.Find("ToniTones").GetComponent<ToniTones>().ErhaltePunkte(bonusTyp);
                    break;

                case 2:
                    GameObject.Find("ToniTones").GetComponent<ToniTones>().ErhaltePunkte(bonusTyp);
                    break;

                case 3:
                    GameObject.Find("ToniTones").GetComponent<ToniTones>().ErhaltePunkte(bonusTyp);
                    break;
            }

            Destroy(this.gameObject);
        }

    }
}
