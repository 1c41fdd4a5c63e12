/*
 * Sets a falling coin's tier when it spawns, scrolls it down at GameManager2.gameSpeed and adds
 * its points when Toni touches it.
 */
using UnityEngine;

public class Punkte : MonoBehaviour
{
    public int muenzenType;
    public Sprite[] muenzenSprites;
    public Sprite[] muenzenGlows;
    public float Stufe2;
    public float Stufe3;
    public SpriteRenderer spriteRend;
    public SpriteRenderer glowSpriteRend;
    // Start is called before the first frame update
    void Start()
    {

        // The tier is fixed at spawn from kanisterWertigkeit against the two thresholds; for
        // example, Stufe2 3 and Stufe3 5 with a value of 4 give silver, worth 3 points. Both
        // sprite arrays need at least three entries.
        if (GameManager2.kanisterWertigkeit < Stufe2)
        {
            muenzenType = 1;
            //Muenze Kupfer
            spriteRend.sprite = muenzenSprites[0];
            glowSpriteRend.sprite = muenzenGlows[0];
        }
        if (GameManager2.kanisterWertigkeit >= Stufe2 && GameManager2.kanisterWertigkeit < Stufe3)
        {
            muenzenType = 2;
            //Muenze Silber
            spriteRend.sprite = muenzenSprites[1];
            glowSpriteRend.sprite = muenzenGlows[1];
        }
        if (GameManager2.kanisterWertigkeit >= Stufe3)
        {
            spriteRend.sprite = muenzenSprites[2];
            glowSpriteRend.sprite = muenzenGlows[2];
            muenzenType = 3;
            //Muenze Gold
        }
    }

    // Update is called once per frame
    void Update()
    {
        transform.Translate(Vector2.down * Time.deltaTime * GameManager2.gameSpeed, Space.World);
        // Coins that reach y -6 without being collected are removed.
        if (transform.position.y <= -6)
        {
            Destroy(gameObject);
        }
        
    }
    private void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.tag == "Toni")
        {
            Debug.Log("Toni getroffen");
            // Copper adds 1, silver 3 and gold 5 points to the static total; the coin is then
            // destroyed, so each coin counts once.
            switch (muenzenType)
            {
                case 1:
                    GameManager2.punkte++;
                    break;
                case 2:
                    GameManager2.punkte += 3;
                    break;
                case 3:
                    GameManager2.punkte += 5;
                    break;
            }

            Destroy(gameObject);
        }
    }
}
