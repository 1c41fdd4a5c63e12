/*
 * Moves the toniTones object sideways each frame, turning at x = ±6 or when R is pressed. J starts
 * a two-phase jump: it rises until y reaches -1.1, hands over from jumpOn to fallTrue, then sinks
 * to below -2.7 and clears the animator's jumpOn flag. neuerBallerstellen spawns a ball prefab at
 * (0, 6.66).
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;



public class GameManager : MonoBehaviour {

	public float speed;
	public float jumpTime;
	/// <summary>
	/// True moves Toni right and false moves him left; it is flipped at both x bounds and by R.
	/// </summary>
	public bool richTung;
	public bool jumpOn;
	public bool fallTrue;

	public GameObject toniTones;

	public GameObject ballPrefab;

	public Animator tonisAnim;

	


	// Use this for initialization
	void Start()
	{

		richTung = true;
		tonisAnim.SetBool("gameOn", true);


	}


	public void neuerBallerstellen()

	{
		GameObject newBall = Instantiate (ballPrefab);
		newBall.transform.position = new Vector2(0, 6.66f); 
	}


	// Update is called once per frame
	void Update () {


		if (richTung == true)
		{
			toniTones.transform.Translate(Vector2.right * Time.deltaTime * speed, Space.World);
		}

		else
		{
			toniTones.transform.Translate(Vector2.left * Time.deltaTime * speed, Space.World);
		}

		if (jumpOn == true)
		{
			
			// The handoff below fires at -1.1, before y reaches this -1 cap. So from -2.7 Toni
			// rises about 1.6 units, then begins falling.
			if (toniTones.transform.position.y < -1f && fallTrue == false)

			{


				toniTones.transform.Translate(Vector2.up * Time.deltaTime * speed);
			}
		}

		if (jumpOn == true)
		{
			
			if (toniTones.transform.position.y >= -1.1f)
			{
				fallTrue = true;
				jumpOn = false;
			}
		}



		if (fallTrue == true)
		{
			// Descends at the same speed as the rise, so the fall mirrors the jump.
			if (toniTones.transform.position.y > -2.7f)
			{
				toniTones.transform.Translate(Vector2.down * Time.deltaTime * speed);
			}
		}

		if (fallTrue == true)
		{

			if (toniTones.transform.position.y <-2.7f)
			{
				tonisAnim.SetBool("jumpOn", false);
				fallTrue = false;
			}
		}


		if (toniTones.transform.position.x >= 6f)
		{
			// This rotation mirrors the object to face the new direction. The toggle then reverses
			// the move in the next frame's Translate.
			toniTones.transform.Rotate(-180, 0, -180);
			richTung = !richTung;


		}

		if (toniTones.transform.position.x <= -6f)
		{
			toniTones.transform.Rotate(-180, 0, -180);
			richTung = !richTung;


		}


		if (Input.GetKeyDown(KeyCode.R))
		{
			toniTones.transform.Rotate(-180, 0, -180);
			richTung = !richTung;


		}

	



		if (Input.GetKeyDown(KeyCode.J))
		{
			

			tonisAnim.SetBool("jumpOn", true);


			jumpOn = true;
			
		}

	}


}
