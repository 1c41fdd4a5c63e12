/*
 * Once, at Start, swaps the button image to RMXplayICN when the stored remix status is 1;
 * PlayerPrefs.GetInt returns 0 for a missing key, so the default look stays until PunktZahlCheck
 * stores 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class RemixBtn : MonoBehaviour {
    public Image rmxBtn;
    public Sprite RMXplayICN;
	// Use this for initialization
	void Start () {
       if (PlayerPrefsManagment.GetRemixStat() == 1)
       {
           Debug.Log("RemixButton wird aktiviert " + PlayerPrefsManagment.GetRemixStat());
           rmxBtn.sprite = RMXplayICN;
       }
        else
       {
           Debug.Log("Kein RemixButton "+PlayerPrefsManagment.GetRemixStat());
       }
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
