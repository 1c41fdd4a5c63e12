/*
 * Randomly fills one row of the tree level when the row is created. For each of five slots it
 * decides whether a branch, beehive, sling, coin and shadow stay visible, and it upgrades coins by
 * height using ToniSpringt's thresholds. At the end it makes sure the row has a branch or a sling.
 * All seven slot arrays must hold at least five objects in matching order.
 */
using UnityEngine;

public class ReiheDesigner : MonoBehaviour
{
    public GameObject[] aestePos;
    public GameObject[] kupfercoinsPos;
    public GameObject[] silbercoinsPos;
    public GameObject[] coinsPos;
    public GameObject[] schattenPos;
    public GameObject[] schleudernPos;
    public GameObject[] bienStockpos;
    public GameObject Toni;
    // Start is called before the first frame update
    void Start()
    {
        for (int i = 0; i <= 4; i++)
        {
            // RandomA is 0 to 9, so a slot loses its branch and beehive 7 times in 10; only then
            // can a sling appear, with a 2 in 100 chance.
            int RandomA = Random.Range(0, 10);
            if (RandomA <= 6)
            {
                aestePos[i].SetActive(false);
                bienStockpos[i].SetActive(false);
                int RandomSchleuder = Random.Range(0, 100);
                if (RandomSchleuder <= 1)
                {
                    schleudernPos[i].SetActive(true);
                }
            }
            // Half the slots (RandomB 0 to 4) lose their coin and shadow; the rest keep a coin
            // whose kind depends on its height.
            int RandomB = Random.Range(0, 10);
            if (RandomB <= 4)
            {
                kupfercoinsPos[i].SetActive(false);
                schattenPos[i].SetActive(false);
            }
            else
            {
                float Stufe2 = Toni.GetComponent<ToniSpringt>().HoeheStufe2;
                float Stufe3 = Toni.GetComponent<ToniSpringt>().HoeheStufe3;
                // A coin strictly between HoeheStufe2 and HoeheStufe3 becomes silver, and one
                // strictly above HoeheStufe3 becomes gold; a coin exactly on a threshold stays
                // copper.
                if (kupfercoinsPos[i].transform.position.y > Stufe2)
                {
                    if (kupfercoinsPos[i].transform.position.y < Stufe3)
                    {
                        kupfercoinsPos[i].SetActive(false);
                        silbercoinsPos[i].SetActive(true);
                    }
                }
                if (kupfercoinsPos[i].transform.position.y > Stufe3)
                {
                    kupfercoinsPos[i].SetActive(false);
                    coinsPos[i].SetActive(true);
                }
            }
            // Where the branch is gone, the shadow is hidden unless a sling is active in that
            // slot; the same rule repeats below for silver and gold coins.
            if (kupfercoinsPos[i].activeSelf == true)
            {
                
                if (aestePos[i].activeSelf == false)
                {
                    schattenPos[i].SetActive(false);
                if (kupfercoinsPos[i].activeSelf == true && schleudernPos[i].activeSelf == true)
                {
                    schattenPos[i].SetActive(true);
                }
                
                }
            }
            if (silbercoinsPos[i].activeSelf == true)
            {
                if (aestePos[i].activeSelf == false)
                {
                    schattenPos[i].SetActive(false);
                    if (silbercoinsPos[i].activeSelf == true && schleudernPos[i].activeSelf == true)
                    {
                        schattenPos[i].SetActive(true);
                    }
                }
            }
            if (coinsPos[i].activeSelf == true)
            {
                if (aestePos[i].activeSelf == false)
                {
                    schattenPos[i].SetActive(false);
                    if (coinsPos[i].activeSelf == true && schleudernPos[i].activeSelf == true)
                    {
                        schattenPos[i].SetActive(true);
                    }
                }
            }
            if (bienStockpos[i].activeSelf == true)
            {
                // A remaining beehive survives only on a roll of 0 to 3, a chance of 4 in 50.
                int RandomBienStock = Random.Range(0, 50);
                
                    if (RandomBienStock >= 4)
                    {
                    bienStockpos[i].SetActive(false);

                        
                    }
                
            }
        }
        // If no slot in the row has a branch or a sling, one random slot gets its branch and
        // shadow back.
        if (aestePos[0].activeSelf == false && aestePos[1].activeSelf == false && aestePos[2].activeSelf == false && aestePos[3].activeSelf == false && aestePos[4].activeSelf == false 
        && schleudernPos[0].activeSelf == false && schleudernPos[1].activeSelf == false && schleudernPos[2].activeSelf == false && schleudernPos[3].activeSelf == false && schleudernPos[4].activeSelf == false)
        {
            int RandomBaum = Random.Range(0, 5);
            aestePos[RandomBaum].SetActive(true);
            schattenPos[RandomBaum].SetActive(true);
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
