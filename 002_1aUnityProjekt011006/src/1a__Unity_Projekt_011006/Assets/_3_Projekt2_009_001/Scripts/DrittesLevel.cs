using UnityEngine;

public class DrittesLevel : MonoBehaviour
{
    public bool skipIntro;
    public MgmtLvl3 mgmt;

    // Start is called before the first frame update
    void Start()
    {
        // With skipIntro set, level 3 starts right away. Otherwise it starts only when
        // Level3Starten is called.
        if (skipIntro == true)
        {
            Level3Starten();
        }
    }

    public void Level3Starten()
    {
        mgmt.DasDritteLevelStarten();
    }
}
