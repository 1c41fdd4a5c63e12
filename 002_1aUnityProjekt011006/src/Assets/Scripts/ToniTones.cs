using System;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.SocialPlatforms;

public class ToniTones : MonoBehaviour
{

	public float jumpSpeed;
	public float sprungHohe;
	public float jumpTime;
	public bool jumpOn;

	public float fallingY;

	public float walkSpeed;
	public bool canJump;

	public float laufen;
	public float springen;

	public GameObject endlosBaumlinks;
	public GameObject endlosBaumrechts;


	public GameObject himmelLoop;
	public float baumLoopY;
	public float himmelLoopY;


	/// <summary>
	/// Gets the BoxCollider2D. It is disabled while jumping so Toni rises through platforms, and
	/// re-enabled when the jump ends.
	/// </summary>
	private Collider2D toniColl;
	private Rigidbody2D toniRB;
	public float xWert;
	public float yAktHeight;
	public GameObject plattFormPrefab;
	public bool x1true;
	public bool x2true;
	public bool x3true;
	public bool x4true;
	public bool x5true;

	public Text aktuelleEBene;
	public float Punkte;

	public GameObject plattFormCon;
	public GameObject baumCon;

	public int baumStämmeProReihe;
	public GameObject neuePlattform;

	public bool plattFormVerlassenOn;
	public float hoeheBeiAbsprung;
	public float fallHoeheDiff;

	public bool toniIstGefallen;

	public bool jumpBack;

	public bool walkLeft = true;

	public Sprite toniIdle;
	public Sprite toniJump;

	public SpriteRenderer toniAnsicht;

	public Color aufBlendFarbePunkte;
	private Color pointsFarbe;

	// Use this for initialization
	void Start()
	{
		toniColl = GetComponent<BoxCollider2D>();

		toniRB = GetComponent<Rigidbody2D>();

		himmelLoopY = 66.4f;
		// Weltenbauer raises both heights before placing anything. The first sky tile sits at
		// 81.72 (66.4 + 15.32) and the first trunk pair at 59.31 (46.08 + 13.23).
		baumLoopY = 46.08f;

		Weltenbauer();
		AesteBauer();
		jumpBack = true;
		hoeheBeiAbsprung = this.transform.position.y;

	}

	public void ErhaltePunkte(int amount)
	{
		// Resetting the colour restarts the alpha fade in Update, so the score flashes on each
		// gain. The total is shown with no decimals.
		pointsFarbe = aufBlendFarbePunkte;
		GameDes.punkteImGame += amount;
		aktuelleEBene.text = GameDes.punkteImGame.ToString("F0");
	}

	public void Weltenbauer()
	{
		// Each pass places two sky tiles 15.32 apart and one left/right trunk pair. This gives 60
		// sky tiles and 30 trunk pairs, all under baumCon.
		for (int p = 0; p < 30; p++)
		{
			GameObject NeuerHimmel = Instantiate(himmelLoop);

			himmelLoopY += 15.32f;

			NeuerHimmel.transform.position = new Vector2(1.116f, himmelLoopY);
			NeuerHimmel.transform.SetParent(baumCon.transform);
			NeuerHimmel = Instantiate(himmelLoop);
			himmelLoopY += 15.32f;

			NeuerHimmel.transform.position = new Vector2(1.116f, himmelLoopY);
			NeuerHimmel.transform.SetParent(baumCon.transform);

			GameObject AstLinks = Instantiate(endlosBaumlinks);
			GameObject AstRechts = Instantiate(endlosBaumrechts);
			baumLoopY += 13.23f;

			AstLinks.transform.position = new Vector2(-9.82f, baumLoopY);
			AstRechts.transform.position = new Vector2(9.72f, baumLoopY);

			AstLinks.transform.SetParent(baumCon.transform);
			AstRechts.transform.SetParent(baumCon.transform);
		}
	}

	public void LoescheAlleAeste()
	{
		// Destroy is deferred to the end of the frame, so children keep their indices during the
		// loop and each one is visited once.
		int KinderZahl = plattFormCon.transform.childCount;
		for (int i = 0; i < KinderZahl; i++)
		{
			Destroy(plattFormCon.transform.GetChild(i).gameObject);
		}
	}

	public void AesteBauer()
	{
		

		for (int p = 0; p < 200; p++)
		{

		
			xWert = -7;
			// The upper bound is exclusive, so this gives 1 to 5. These select columns at x = -7,
			// -3.5, 0, 3.5 or 7.
			int randomInt = UnityEngine.Random.Range(1, 6);

			switch (randomInt)
			{
				case 1:
					neuePlattform = Instantiate(plattFormPrefab);
					neuePlattform.transform.position = new Vector2(-7, yAktHeight);
					neuePlattform.transform.SetParent(plattFormCon.transform);
					break;
				case 2:
					neuePlattform = Instantiate(plattFormPrefab);
					neuePlattform.transform.position = new Vector2(-3.5f, yAktHeight);
					neuePlattform.transform.SetParent(plattFormCon.transform);
					break;
				case 3:
					neuePlattform = Instantiate(plattFormPrefab);
					neuePlattform.transform.position = new Vector2(0, yAktHeight);
					neuePlattform.transform.SetParent(plattFormCon.transform);
					break;
				case 4:
					neuePlattform = Instantiate(plattFormPrefab);
					neuePlattform.transform.position = new Vector2(3.5f, yAktHeight);
					neuePlattform.transform.SetParent(plattFormCon.transform);
					break;
				case 5:
					neuePlattform = Instantiate(plattFormPrefab);
					neuePlattform.transform.position = new Vector2(7, yAktHeight);
					neuePlattform.transform.SetParent(plattFormCon.transform);
					break;
			}
			// Platforms are 5 units apart. After a reset to 0, the 200 rows span y 0 to 995.
			yAktHeight += 5f;
		}
		Destroy(plattFormCon.transform.GetChild(0).gameObject); //lösche das erste child
		Debug.Log("Lösche erste Plattform");
	}

	void OnTriggerStay2D(Collider2D coll)
	{
		if (coll.tag == "Boden")
		{
			// Only a landing after a fall resets the platform tower and re-arms jumpBack. An
			// ordinary landing just re-enables jumping.
			if (toniIstGefallen == true)
			{
				Debug.Log("Nachdem Toni (Der DEpp) hefallen ist ist er auf dem Bden geladne");
				toniIstGefallen = false;
				yAktHeight = 0;
				LoescheAlleAeste();
				AesteBauer();
				jumpBack = true;
			}

			canJump = true;
			plattFormVerlassenOn = false;
			
		}
		if (coll.tag == "plattform")
		{

			canJump = true;
			plattFormVerlassenOn = false;

		}
	}


		void OnTriggerExit2D(Collider2D coll){
			if (coll.tag == "plattform")
			{
				canJump = false;
				plattFormVerlassenOn = true;
				// The take-off height is the reference for the 11-unit fall check in Update.
				hoeheBeiAbsprung = this.transform.position.y;
				

			}

		}
		void OnTriggerEnter2D(Collider2D coll)
		{
			if (coll.tag == "plattform")
			{
			}
	}


	public void SuperJump()
	{

		jumpOn = true;
		toniColl.enabled = false;
		// Twice the normal jump duration, with no canJump check. With sprungHohe 1, Toni rises at
		// jumpSpeed for about 2 s.
		jumpTime = sprungHohe*2;

	}

	void Update()
	{

		// Alpha drops 0.34 per second, so a full-alpha score fades in about 2.9 s.
		pointsFarbe.a -= 0.34f * Time.deltaTime;
		aktuelleEBene.color = pointsFarbe;
		

		if (plattFormVerlassenOn == true)
		{
			// Example: take off at y 20 and the fall counts once y drops below 9.
			float fallenVR = hoeheBeiAbsprung - 11;

			if (fallenVR > this.transform.position.y)
			{
				laufen = 0f;
				toniIstGefallen = true;

				// jumpBack lets the teleport happen only once per fall. It is re-armed only by the
				// Boden landing.
				if (jumpBack == true)
				{
					this.transform.position = new Vector2(0, -2.8f);
					jumpBack = false;
					GameObject.Find("GotHitFrame").GetComponent<frameAlpha>().GotHitbyAFuckingPiano();


				}


			}
		}

		if (Input.GetKeyDown (KeyCode.J) && (jumpOn == false) && (canJump == true) )
		{
			jumpOn = true;
			toniColl.enabled = false;
			jumpTime = sprungHohe;

		}

		if (Input.GetKeyDown(KeyCode.R) )
		{
			walkLeft = !walkLeft;
			transform.GetChild(0).Rotate(-180, 0, -180);


		}


		// Velocity is applied before laufen is recomputed below, so each frame moves with the
		// previous frame's values. While jumping, laufen is reset to ±walkSpeed and then halved.
		// With walkSpeed 4, Toni moves sideways at 2.
		toniRB.velocity = new Vector2 (laufen, springen);


		if (walkLeft == false)
		{
			laufen = walkSpeed;
		}
		if (walkLeft == true)
		{
			laufen = -walkSpeed;
		}		


		// Clamping to 7.99 keeps this from firing again next frame. The child sprite is mirrored
		// and the direction reversed.
		if (this.transform.position.x >= 8f && walkLeft == false)
		{
			this.transform.position = new Vector2(7.99f, this.transform.position.y);
			transform.GetChild(0).Rotate(-180, 0, -180);
			walkLeft = true;
		}


		if (this.transform.position.x <= -8f && walkLeft == true)
		{
			this.transform.position = new Vector2(-7.99f, this.transform.position.y);
			transform.GetChild(0).Rotate(-180, 0, -180);
			walkLeft = false;
		}

		if (jumpOn == true)
		{
			
			if (jumpTime >= 0)
			{
				springen = jumpSpeed;
				laufen = laufen / 2;
				jumpTime -= Time.deltaTime;

				toniAnsicht.sprite = toniJump;


			}

			else
			{
				
				// Ends the jump: vertical speed goes to zero, the collider comes back and the
				// timer is refilled.
				jumpOn = false;
				jumpTime = sprungHohe;
				toniColl.enabled = true;
				springen = 0f;
				laufen = laufen * 2;

				toniAnsicht.sprite = toniIdle;

			}

		}

	}
}
