/*
 * Keeps the camera 7 units to the right of SandToni, at its height, with z at -10.
 * DeaktiviereSteuerung hides the controls and stores the remix unlock in player prefs once the
 * game score reaches 1000. SpieleApplausAb forwards to GameDes.
 */
using UnityEngine;

public class CameraPos : MonoBehaviour
{
    public GameObject SandToni;
    public GameObject Steuerung;


    public void SpieleApplausAb()
    {
        GameObject.Find("GameDesign").GetComponent<GameDes>().ApplausAbfahren();
    }

    public void DeaktiviereSteuerung()
    {
        Steuerung.SetActive(false);
        Debug.Log("Checke ob der Remixmodus freigeschaltet wird");
        if(GameDes.punkteImGame >= 1000)
        {
            Debug.Log("Remixmodus freigeschaltet");
            PlayerPrefsManagment.SetRemixStat(1);
        }
        else { Debug.Log("Kein Remixmodus freigespielt : " + PlayerPrefsManagment.GetRemixStat()); }
    }

    // Update is called once per frame
    void Update()
    {
        transform.position = new Vector3(SandToni.transform.position.x + 7, SandToni.transform.position.y, -10);
    }
}
