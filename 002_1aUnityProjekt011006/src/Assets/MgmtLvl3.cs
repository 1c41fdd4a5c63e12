/*
 * Runs the third level's spawning. DasDritteLevelStarten zeroes the static wertigKeit counter,
 * shows Hilfe and starts two repeating timers, one dropping coins and one placing rings. The tier
 * that wertigKeit has reached decides the coin prefab. SkyDivingToni raises the counter on each
 * ring touch, and MarkierungLvl3 reads it.
 */
using UnityEngine;

public class MgmtLvl3 : MonoBehaviour
{
    public GameObject ringPrefab;
    public GameObject coinPrefab1;
    public GameObject coinPrefab2;
    public GameObject coinPrefab3;
    private GameObject neuerCoin;
    private float posXRND;
    private GameObject neuerRing;
    private float posXRNDRing;
    [Range(0.1f, 1f)]
    public float haeufigKeit;
    [Range(1f, 5f)]
    public float haeufigKeitdRinge;
    /// <summary>
    /// Static, so other scripts raise and read it without a reference; it keeps its value across
    /// scene loads until DasDritteLevelStarten zeroes it.
    /// </summary>
    public static int wertigKeit = 0;
    public int wertigKeitsStufe1, wertigKeitsStufe2, wertigKeitsStufe3;

    public GameObject Hilfe;

    public void DasDritteLevelStarten()
    {
        // The intervals are read at this call, so later changes to haeufigKeit or
        // haeufigKeitdRinge do not alter timers already running.
        InvokeRepeating("MuenzenSpawnen", 0.5f, haeufigKeit);
        InvokeRepeating("RingeSpawnen", 3.0f, haeufigKeitdRinge);
        Hilfe.SetActive(true);
        wertigKeit = 0;
    }

    void Start()
    {

    }

    void RingeSpawnen()
    {
        neuerRing = Instantiate(ringPrefab);
        posXRNDRing = Random.Range(-6.5f, 6.5f);
        neuerRing.transform.position = new Vector2(posXRNDRing, -10f);
    }

    void MuenzenSpawnen()
    {
        if (wertigKeit >= 0 && wertigKeit <= wertigKeitsStufe1)
        {
            neuerCoin = Instantiate(coinPrefab1);
            posXRND = Random.Range(-6.5f, 6.5f);
            neuerCoin.transform.position = new Vector2(posXRND, -5f);
        }
        if (wertigKeit > wertigKeitsStufe1 && wertigKeit <= wertigKeitsStufe2)
        {
            neuerCoin = Instantiate(coinPrefab2);
            posXRND = Random.Range(-6.5f, 6.5f);
            neuerCoin.transform.position = new Vector2(posXRND, -5f);
        }
        // Above wertigKeitsStufe3 no branch matches, so no coin is spawned.
        if (wertigKeit > wertigKeitsStufe2 && wertigKeit <= wertigKeitsStufe3)
        {
            neuerCoin = Instantiate(coinPrefab3);
            posXRND = Random.Range(-6.5f, 6.5f);
            neuerCoin.transform.position = new Vector2(posXRND, -5f);
        }
    }

    void Update()
    {

    }
}
