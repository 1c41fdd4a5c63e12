/*
 * Spawns desert obstacles at the spawner's position every 2.5 s after a 3 s delay: a random camel,
 * cactus or rock arch, or the finish object when spawnNr equals 18.
 */
using UnityEngine;

public class Spawner : MonoBehaviour
{
    public GameObject Kamel, Kaktus, Felsbogen, Zieleinfahrt;
    public int spawnNr;

    void Start()
    {
        InvokeRepeating("KamelSpawnen", 3f, 2.5f);
    }
    void KamelSpawnen()
    {
        if (spawnNr == 18)
        {
            GameObject newKamel = Instantiate(Zieleinfahrt);
            newKamel.transform.position = transform.position;
            // The count keeps rising past 19, so later calls go back to random obstacles, and the
            // finish comes only when the count is exactly 18.
            spawnNr ++;
        }
        else
        {
            // The int overload excludes the upper bound, so auswahl is 1, 2 or 3 and one case
            // always matches.
            int auswahl = Random.Range(1, 4);
            switch (auswahl)
            {
                case 1:
                    GameObject neuerKamel = Instantiate(Kamel);
                    neuerKamel.transform.position = transform.position;
                    spawnNr++;
                    break;
                case 2:
                    GameObject neuerKaktus = Instantiate(Kaktus);
                    neuerKaktus.transform.position = transform.position;
                    spawnNr++;
                    break;
                case 3:
                    GameObject neuerFelsBogen = Instantiate(Felsbogen);
                    neuerFelsBogen.transform.position = transform.position;
                    spawnNr++;
                    break;
            }
        }

    }
    void Update()
    {

    }
}
