/*
 * Shows a character's speech line. SzeneNr picks which level's first line appears after a delay.
 * Every line method activates girlObj and writes one of the twelve inspector strings into
 * girlText.
 */
using UnityEngine;
using UnityEngine.UI;

public class GirlMgmt : MonoBehaviour
{
    public Text girlText;
    public GameObject girlObj;

    public string Lvl1No1;
    public string Lvl1No2;
    public string Lvl1No3;

    public string Lvl2No1;
    public string Lvl2No2;
    public string Lvl2No3;

    public string Lvl3No1;
    public string Lvl3No2;
    public string Lvl3No3;

    public string Lvl4No1;
    public string Lvl4No2;
    public string Lvl4No3;

    /// <summary>
    /// Only 1 to 4 match a case; any other value schedules nothing, so no line appears.
    /// </summary>
    public int SzeneNr;
    // Start is called before the first frame update
    void Start()
    {
        switch(SzeneNr)
        {
            case 1:
                // Invoke finds the method by its name string, so renaming an Aussage method breaks
                // this call without a compile error.
                Invoke("Lvl1Aussage1", 0.5f);
                break;

            case 2:
                Invoke("Lvl2Aussage1", 0.5f);
                break;

            case 3:
                // Level 3 waits 6.5 seconds instead of 0.5 before its first line appears.
                Invoke("Lvl3Aussage1", 6.5f);                                
                break;

            case 4:
                Invoke("Lvl4Aussage1", 0.5f);
                break;
        }
    }

    /// <summary>
    /// The object is activated before the text is set, so a hidden speech object reappears for each
    /// line.
    /// </summary>
    void Lvl1Aussage1()
    {
        girlObj.SetActive(true);
        girlText.text = Lvl1No1;
    }

    void Lvl1Aussage2()
    {
        girlObj.SetActive(true);
        girlText.text = Lvl1No2;
    }

    void Lvl1Aussage3()
    {
        girlObj.SetActive(true);
        girlText.text = Lvl1No3;
    }

    void Lvl2Aussage1()
    {
        girlObj.SetActive(true);
        girlText.text = Lvl2No1;
    }

    void Lvl2Aussage2()
    {
        girlObj.SetActive(true);
        girlText.text = Lvl2No2;
    }

    void Lvl2Aussage3()
    {
        girlObj.SetActive(true);
        girlText.text = Lvl2No3;
    }

    void Lvl3Aussage1()
    {
        girlObj.SetActive(true);
        girlText.text = Lvl3No1;
    }

    void Lvl3Aussage2()
    {
        girlObj.SetActive(true);
        girlText.text = Lvl3No2;
    }

    void Lvl3Aussage3()
    {
        girlObj.SetActive(true);
        girlText.text = Lvl3No3;
    }

    void Lvl4Aussage1()
    {
        girlObj.SetActive(true);
        girlText.text = Lvl4No1;
    }

    void Lvl4Aussage2()
    {
        girlObj.SetActive(true);
        girlText.text = Lvl4No2;
    }

    void Lvl4Aussage3()
    {
        girlObj.SetActive(true);
        girlText.text = Lvl4No3;
    }
}
