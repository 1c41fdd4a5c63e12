/*
 * A falling coin whose tier is fixed in Awake from GameManager2.kanisterWertigkeit; it moves down
 * at gameSpeed until it passes y -6. On contact with the object tagged Toni it hides its shadow
 * and shows the explosion if one is assigned. It also hides the active coin face and adds 1, 5 or
 * 25 to GameDes.punkteImGame.
 */
using UnityEngine;

public class CoinLvl2 : MonoBehaviour
{
    public GameObject kupferCoin;
    public GameObject silberCoin;
    public GameObject goldCoin;
    public GameObject exploSion;
    public GameObject schatten;
    public int TypeOfCoin;
    [Range(5, 10)]
    public int Stufe2;
    [Range(10, 15)]
    public int Stufe3;


    private void Awake()
    {
        // With Stufe2 at 7 and Stufe3 at 12, values above 7 and below 13 give silver and values of
        // 13 and up give gold. Any other value leaves the inspector TypeOfCoin and the copper
        // face.
        if (GameManager2.kanisterWertigkeit > Stufe2 && GameManager2.kanisterWertigkeit < (Stufe3 + 1))
        {
            TypeOfCoin = 1;
            kupferCoin.SetActive(false);
            silberCoin.SetActive(true);
        }

        if (GameManager2.kanisterWertigkeit >= (Stufe3 + 1))
        {
            TypeOfCoin = 2;
            kupferCoin.SetActive(false);
            goldCoin.SetActive(true);
        }
    }

    // Update is called once per frame
    void Update()
    {
        transform.Translate(Vector2.down * Time.deltaTime * GameManager2.gameSpeed, Space.World);

        if (transform.position.y <= -6)
        {
            Destroy(this.gameObject);
        }
    }

    private void OnTriggerEnter2D(Collider2D coll)
    {
        if(coll.gameObject.tag == "Toni")
        {
            schatten.SetActive(false);
            Debug.Log(exploSion);
            if (exploSion)
            {
                exploSion.SetActive(true);
            }

            switch (TypeOfCoin)
            {
                case 0:
                    kupferCoin.SetActive(false);
                    GameDes.punkteImGame++;
                    break;

                case 1:
                    silberCoin.SetActive(false);
                    GameDes.punkteImGame += 5;
                    break;


                case 2:
                    goldCoin.SetActive(false);
                    GameDes.punkteImGame += 25;
                    break;
            }
        }
    }
}
