using UnityEngine;
using UnityEngine.SceneManagement;

public class Verknuepfung : MonoBehaviour {

	float valX;
	float valY;
	GameObject halterUng;

	// Use this for initialization
	void Start () {
		
		// The parent's position is read once here, so later parent movement is ignored.
		halterUng = gameObject.transform.parent.gameObject;
		valX = halterUng.transform.position.x;
		valY = halterUng.transform.position.y;

	}
	
	// Update is called once per frame
	void Update ()
	{
		transform.position = new Vector2(valX, valY);
	}
}
