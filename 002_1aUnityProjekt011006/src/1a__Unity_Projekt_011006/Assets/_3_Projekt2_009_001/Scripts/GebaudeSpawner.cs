/*
 * Every 1.5 seconds, spawns a random prefab from the first seven Objekte at posLinks, and half a
 * second later in each cycle another at posRechts, starting one second after Start.
 */
using UnityEngine;

public class GebaudeSpawner : MonoBehaviour
{
    public GameObject[] Objekte;
    public GameObject posLinks;
    public GameObject posRechts;

    // Start is called before the first frame update
    void Start()
    {
        InvokeRepeating("LinkeSeiteSpawn", 1, 1.5f);
        InvokeRepeating("RechteSeiteSpawn", 1.5f, 1.5f);
    }

    void LinkeSeiteSpawn()
    {
        // The int range excludes 7, so Objekte needs at least seven entries.
        int Zufall = Random.Range(0, 7);
        GameObject myObject = Instantiate(Objekte[Zufall]);
        myObject.transform.position = posLinks.transform.position;
    }

    void RechteSeiteSpawn()
    {
        int Zufall = Random.Range(0, 7);
        GameObject myObject = Instantiate(Objekte[Zufall]);
        myObject.transform.position = posRechts.transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
