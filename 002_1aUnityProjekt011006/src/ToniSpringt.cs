/*
 * Controls Toni in the vertical tree level and builds that level's scenery. Awake stacks rows, sky
 * pieces and tree pairs upward from fixed start heights. Update applies jump input, extra gravity
 * for snappier jumps, and a constant sideways push whose sign follows richtung. Touching a sling
 * launches Toni and suspends both the sideways push and normal jumping for half a second.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ToniSpringt : MonoBehaviour
{
    [Range(1f, 20f)]
    public float sprungStaerke;
    [Range(1f, 30f)]
    public float laufGeschwindigkeit;
    [Range(1f, 300f)]
    public float HoeheStufe2;
    [Range(100f, 600f)]
    public float HoeheStufe3;

    private Rigidbody2D rb;
    /// <summary>
    /// Sign of the sideways push: -1 at start, and 0 only while a sling launch is in progress.
    /// </summary>
    private float richtung = -1f;
    public Sprite[] sprites;
    private SpriteRenderer spriteRend;
    public GameObject spriteBody;
    public GameObject reihePrefab;
    public GameObject himmelPrefab;
    [Range(1f, 20f)]
    public float abstandReihen;
    private float startHohe;
    public Transform LaubContainer;
    private float himmelHoch;
    public GameObject[] baeumeLR;
    private float baumeHoch;
    private float alteRichtung;
    public GameObject schleuderStaub;
    
    public float fallMultiplier = 2.5f;

    public float lowJumpMultiplier = 2f;

    
    
    public bool superJump;
    public bool leftOn;
    /// <summary>
    /// Static so GameDes can read it when the level ends.
    /// </summary>
    public static int PunkteImErstenLevel;
    public bool jumpBtnOn;

    private void Awake()
    {
        rb = GetComponent<Rigidbody2D>();
        spriteRend = spriteBody.GetComponent<SpriteRenderer>();

        // Start heights for the sky and tree chains. Each setter raises its counter before
        // placing, so the first sky sits at 53 and the first tree pair at 72.4.
        himmelHoch = 38f;
        baumeHoch = 52.3f;

        Aestebauer();
    }
    public void GetPoints(int amount)
    {
        GameDes.punkteImGame += amount;
    }
    public void SetzeReihe(int amount)
    {
        // The loops run amount + 1 times. With abstandReihen 4, the first row lands at 8, because
        // startHohe starts at 4 and is raised before placement.
        for (int i = 0; i <= amount; i++)
        {
            GameObject reihe = Instantiate(reihePrefab);
            startHohe += abstandReihen;
            reihe.transform.position = new Vector2(-0.44f, startHohe);
            reihe.transform.SetParent(LaubContainer);
            
        }
    }
    

    public void SetzeHimmel(int amount)
    {
        for (int i = 0; i <= amount; i++)
        {
            GameObject himmel = Instantiate(himmelPrefab);
            himmelHoch += 15f;
            himmel.transform.position = new Vector3(himmel.transform.position.x-2f, himmelHoch, 0.07f);
            himmel.transform.SetParent(LaubContainer);
        }
    }
    public void SetzeBaeume(int amount)
    {
        for(int i=0; i <= amount; i++)
        {
            baumeHoch += 20.1f;
            GameObject baum = Instantiate(baeumeLR[0]);
            baum.transform.position = new Vector2(-7.693f, baumeHoch);
            GameObject baum2 = Instantiate(baeumeLR[1]);
            baum2.transform.position = new Vector2(7.2199f, baumeHoch);
            baum.transform.SetParent(LaubContainer);
            baum2.transform.SetParent(LaubContainer);

        }
        
    }
    void Aestebauer()
    {
        startHohe = abstandReihen;
        // Builds 86 rows, 21 sky pieces and 16 tree pairs up front.
        SetzeReihe(85);
        SetzeHimmel(20);
        SetzeBaeume(15);

    }
    void Bauen()
    {
        // Appends to the same height counters, so new pieces continue above the last ones.
        SetzeReihe(20);
        SetzeHimmel(2);
        SetzeBaeume(2);
    }
    public void OnPointerDown()
    {
        jumpBtnOn = true;
    }
    public void OnPointerUp()
    {
        jumpBtnOn = false;
    }
    void Update()
    {
        // Holding the on-screen button retries a jump every frame; ToniSpring only acts when Toni
        // is grounded.
        if (jumpBtnOn)
        {
            ToniSpring();
        }
        if (Input.GetButtonDown("Jump"))
        {
            ToniSpring();
        }

        // While falling, gravity is added again times fallMultiplier - 1 (1.5 by default), scaled
        // by (richtung/2, 1) so it also pushes sideways. Rising without a held jump uses
        // lowJumpMultiplier instead, which shortens tapped jumps.
        if (rb.velocity.y < 0)
        {
            rb.velocity += (new Vector2(richtung/2, 1) * Physics2D.gravity.y * (fallMultiplier - 1) * Time.deltaTime);
        }else if(rb.velocity.y > 0 && !Input.GetButton("Jump") && !jumpBtnOn)
        {
            rb.velocity += Vector2.up * Physics2D.gravity.y * (lowJumpMultiplier - 1) * Time.deltaTime;
        }
        
        // The sideways push uses gravity's y as its scale, so with negative gravity, richtung -1
        // accelerates Toni toward positive x.
        rb.velocity += new Vector2(richtung, 0) * Physics2D.gravity.y * laufGeschwindigkeit * Time.deltaTime;
        if (Input.GetButtonDown("Submit"))
        {
            ToniRichtung();
        }
    }
    public void ToniSpring()
    {
        if (!superJump)
        {
            if (Grounded())
            {
                rb.velocity = Vector2.up * sprungStaerke;
                spriteRend.sprite = sprites[1];
            }
        }



    }
    public void ToniRichtung()
    {
        RichtungsWechsel();
    }
    bool Grounded()
    {
       // Makes the ray ignore Toni's own collider, which it starts inside; the ray reaches 0.1
       // below the box.
       Physics2D.queriesStartInColliders = false;
       return Physics2D.Raycast(transform.position, Vector2.down, GetComponent<BoxCollider2D>().bounds.extents.y + 0.1f);
    }
    void RichtungsWechsel()
    {
        leftOn = !leftOn;
        
        spriteBody.transform.Rotate(-180, 0, -180);
        richtung *= -1;
        // alteRichtung is flipped too, so a turn made during a sling launch survives the restore;
        // if richtung is 0, the new direction comes from leftOn.
        alteRichtung *= -1;
        if (richtung == 0)
        {
            if (leftOn == true)
            {
                richtung = 1;
            }else
            {
                richtung = -1;
            }
        }
    }
    void Schleudertrauma()
    {
        
        alteRichtung = richtung;
        richtung = 0;
        // Launches at twice the normal jump with no sideways push for 0.5 s; superJump blocks
        // ToniSpring until AlteRichtungAnnehmen restores both.
        rb.velocity = Vector2.up * sprungStaerke * 2;
        Invoke("AlteRichtungAnnehmen", 0.5f);
    }
    void AlteRichtungAnnehmen()
    {
        richtung = alteRichtung;
        superJump = false;
        schleuderStaub.SetActive(false);
    }
    private void OnCollisionEnter2D(Collision2D coll)
    {
        if (coll.gameObject.tag == "Boden")
        {
            spriteRend.sprite = sprites[0];
        }
        if(coll.gameObject.tag == "Schleuder")
        {
            // The sling's parent object must carry an Animator with a schleuderOn trigger.
            coll.gameObject.transform.parent.gameObject.GetComponent<Animator>().SetTrigger("schleuderOn");
            schleuderStaub.SetActive(true);
            superJump = true;
            Schleudertrauma();
        }
        
            
    }
    
    
    
    private void OnTriggerEnter2D(Collider2D coll)
    {
        
    }


}
