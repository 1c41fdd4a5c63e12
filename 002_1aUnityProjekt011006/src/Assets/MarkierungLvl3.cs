/*
 * Moves this marker sideways to follow the shared MgmtLvl3.wertigKeit counter, using the MgmtLvl3
 * on the object named GameManager, which is looked up once at Start.
 */
using UnityEngine;

public class MarkierungLvl3 : MonoBehaviour
{
    private float myPos;
    private float Zwischensumme;
    private MgmtLvl3 mgmt3;

    void Start()
    {
        mgmt3 = GameObject.Find("GameManager").GetComponent<MgmtLvl3>();
    }

    void Update()
    {
        if (MgmtLvl3.wertigKeit <= mgmt3.wertigKeitsStufe1)
        {
            myPos = MgmtLvl3.wertigKeit * 106.66f;
        }
        if (MgmtLvl3.wertigKeit > mgmt3.wertigKeitsStufe1 && MgmtLvl3.wertigKeit <= mgmt3.wertigKeitsStufe2)
        {
            myPos = MgmtLvl3.wertigKeit * 106.66f;
        }
        if (MgmtLvl3.wertigKeit > mgmt3.wertigKeitsStufe2)
        {
            myPos = MgmtLvl3.wertigKeit * 106.66f;
        }
        // All three ranges use the same factor, so x = wertigKeit × 106.66 − 906; for example,
        // wertigKeit 3 gives about −586.
        gameObject.transform.localPosition = new Vector2(myPos - 906, 0);
    }
}
