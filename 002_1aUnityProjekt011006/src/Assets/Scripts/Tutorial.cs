/*
 * Each call steps a tutorial panel. The first call shows it with sprites[0], the next three show
 * sprites[1] to [3], and the fifth hides it.
 */
using UnityEngine;
using UnityEngine.UI;
public class Tutorial : MonoBehaviour
{
	public Sprite[] sprites;
	public GameObject tutImg;

	public int tafelNr;

	public Image imageScr;

	public void StarteTut()
	{
		Debug.Log("Drücke Knopf");


		if (tafelNr == 0)
		{
			Debug.Log("Aktiviere Tutorial");
			tutImg.SetActive(true);
			Debug.Log("Zeige an :" + tafelNr);
			imageScr.sprite = sprites[tafelNr];
			tafelNr++;

		}
		else
		{
			if (tafelNr <= 3)
			{
				Debug.Log("Zeige an :" + tafelNr);
				imageScr.sprite = sprites[tafelNr];
			}
			tafelNr++;
		}

		
		// tafelNr reaches 5 only on the fifth call, after showing index 3.
		if (tafelNr == 5)
		{
			tutImg.SetActive(false);
			imageScr.sprite = sprites[0];
			tafelNr = 0;
		}


		Debug.Log(tafelNr);
	}

}
