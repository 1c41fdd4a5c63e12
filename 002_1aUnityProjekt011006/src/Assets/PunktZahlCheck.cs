using UnityEngine;
using UnityEngine.UI;

public class PunktZahlCheck : MonoBehaviour {
    // Checkt alle PunkteVariablen und prüft somit ob der F*U*N*M*I*X*Modus freigeschaltet wird!

 
    void Start () {
        Debug.Log("Checke ob der Remixmodus freigeschaltet wird");
        // Checked only once, in Start. Nothing here sets the flag back to 0, so once unlocked it
        // stays unlocked even with a lower score.
        if (GameDes.punkteImGame >= 1000)
	    {
            Debug.Log("Remixmodus freigeschaltet");
            PlayerPrefsManagment.SetRemixStat(1);
	    }
        else
        {
            Debug.Log("Kein Remixmodus freigespielt : "+PlayerPrefsManagment.GetRemixStat());
        }



    }
	
	
}
