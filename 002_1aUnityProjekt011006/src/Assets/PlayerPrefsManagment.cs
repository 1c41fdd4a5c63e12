using UnityEngine;

public class PlayerPrefsManagment : MonoBehaviour {

    //Sets all our static vars for PlayerPrefs

    private const string REMIXSTAT = "Remix_on";

    //Remix Mode Status
    public static void SetRemixStat(int rmxStat)
    {
        PlayerPrefs.SetInt(REMIXSTAT, rmxStat);
    }
    public static int GetRemixStat()
    {
        // GetInt returns 0 for a key never set, so remix counts as locked until SetRemixStat(1).
        return PlayerPrefs.GetInt(REMIXSTAT);
    }

}
