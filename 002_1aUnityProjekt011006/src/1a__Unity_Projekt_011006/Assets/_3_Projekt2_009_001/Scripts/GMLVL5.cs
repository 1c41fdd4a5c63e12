/*
 * Builds the desert track at start and runs the level clock and the final score display. It sets
 * the static levelSpeed to 25, which the scrolling scripts read to move left. After 50.5 seconds
 * that speed falls by 5 per second. After 20 seconds a counter runs up toward
 * GameDes.punkteImGame.
 */
using UnityEngine;
using UnityEngine.UI;

public class GMLVL5 : MonoBehaviour
{
    public float xSum;
    public float ySum;

    public static float levelSpeed;
    public Text zeit;
    public Text punkteFinal;
    public GameObject[] downHill;
    public GameObject downHillFill;
    public float myTIme;
    public Transform FeldContainer;
    float zielPunkte;
    float zähler;
    float beschleunigung = 50;

    // Start is called before the first frame update
    void Start()
    {
        levelSpeed = 25;
        xSum = 4.55f;
        ySum = 0;
        // i runs from 0 to 60, so 61 slopes are placed. Each one sits 31.95 to the right of and
        // 4.03 below the previous one, with a fill piece 11 below it. The first lands at x 36.5, y
        // -4.03, and the last at x 1953.5, y -245.83.
        for (int i = 0; i <= 60; i++)
        {
            int Zufall = Random.Range(0, 2);
            GameObject Objekt = Instantiate(downHill[Zufall]);
            xSum += 31.95f;
            ySum -= 4.03f;
            Objekt.transform.position = new Vector2 (xSum, ySum);
            Objekt.transform.SetParent(FeldContainer);
            GameObject Füllung = Instantiate(downHillFill);
            Füllung.transform.position = new Vector2(xSum, ySum-11f);
            Füllung.transform.SetParent(FeldContainer);
        }

        GameObject Füllung1 = Instantiate(downHillFill);
        xSum += 15.98f;
        ySum -= 11.9f;
        Füllung1.transform.position = new Vector2(xSum, ySum);
        Füllung1.transform.SetParent(FeldContainer);
        GameObject Füllung2 = Instantiate(downHillFill);
        xSum += 15.98f;
        Füllung2.transform.position = new Vector2(xSum, ySum);
        Füllung2.transform.SetParent(FeldContainer);
    }

    // Update is called once per frame
    void Update()
    {
        myTIme += Time.deltaTime;
        zeit.text = myTIme.ToString("F2");

        if(levelSpeed >0 && myTIme > 50.5f)
        {
            levelSpeed -= 5 * Time.deltaTime;
        }

        if (myTIme > 20)
        {
            zielPunkte = GameDes.punkteImGame;
            if (zähler < zielPunkte)
            {
                // The rate grows by 1 each frame, so the counting speeds up the longer it runs.
                zähler += beschleunigung * Time.deltaTime;
                beschleunigung += 1;
                punkteFinal.text = zähler.ToString("F0");
            }


        }
    }
}
