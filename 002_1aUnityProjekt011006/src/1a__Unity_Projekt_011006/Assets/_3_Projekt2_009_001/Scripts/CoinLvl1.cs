/*
 * A coin collected by the object tagged Toni. It awards 1, 5 or 25 points by TypeOfCoin through
 * ToniSpringt on the collider's parent. It then hides its shadow slot
 * reiheDes.schattenPos[CoinPos], shows the explosion, and is destroyed half a second later.
 */
using UnityEngine;

public class CoinLvl1 : MonoBehaviour
{
    public GameObject exploSion;
    SpriteRenderer spriteRend;
    CircleCollider2D cirColl2D;
    public int TypeOfCoin;
    public int CoinPos;
    public ReiheDesigner reiheDes;

    private void Awake()
    {
        spriteRend = GetComponent<SpriteRenderer>();
        cirColl2D = GetComponent<CircleCollider2D>();
    }

    private void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.tag == "Toni")
        {
            switch (TypeOfCoin)
            {
                case 0:
                    coll.gameObject.transform.parent.GetComponent<ToniSpringt>().GetPoints(1);
                    break;

                case 1:
                    coll.gameObject.transform.parent.GetComponent<ToniSpringt>().GetPoints(5);
                    break;


                case 2:
                    coll.gameObject.transform.parent.GetComponent<ToniSpringt>().GetPoints(25);
                    break;
            }

            reiheDes.schattenPos[CoinPos].SetActive(false);
            exploSion.SetActive(true);
            // Turning the collider off after the first hit stops further trigger entries during
            // the half second before destruction.
            spriteRend.enabled = !spriteRend.enabled;
            cirColl2D.enabled = !cirColl2D.enabled;
            Invoke("DestroyMe", 0.5f);
        }
    }

    void DestroyMe()
    {
        Destroy(this.gameObject);
    }


    // Update is called once per frame
    void Update()
    {
        
    }
}
