using UnityEngine;
using UnityEngine.SceneManagement;

public class ScreenShot : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}

    public void VongInfozuGewinnspiel()
    {
        SceneManager.LoadScene("08 Gewinnspiel");
    }
	
	public void ScreenShotmachen () 
	{
		Debug.Log("Mache ScreenShot");
		// The file name is fixed and relative, so each call overwrites the previous screenshot.
		ScreenCapture.CaptureScreenshot("teesyTones.png");
	}
	
	public void SpielNeuStarten () 
	{
		Debug.Log("Lade Scene");
		SceneManager.LoadScene("09 Logos");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
