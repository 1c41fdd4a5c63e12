/*
 * Drives the Mofa level: Toni rides back and forth across the road by himself, while buses, coins
 * and fuel cans spawn above and scroll down at the shared gameSpeed. Update spawns coins on a
 * timer derived from gameSpeed, runs the level clocks and moves Toni between two edge limits,
 * turning at each limit or on input. The static fields leftOn, gameSpeed, punkte, zeit and
 * kanisterWertigkeit are shared with the coin and wall scripts, which read or overwrite them
 * directly. Start resets them because statics keep their values across scene loads.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameManager2 : MonoBehaviour
{
   public GameObject toniTones;
    /// <summary>
    /// Static so the wall script can flip Toni's direction; true means moving toward negative x.
    /// </summary>
    public static bool leftOn;
   public  float nextXpos;
    public float fahrSpeed;
    public float abStand;
    public Animator toniAnim;


    public GameObject normalerTrail;
    public GameObject SpeedTrail;

    /// <summary>
    /// Shared scroll speed read by the falling objects; Start resets it to 7.
    /// </summary>
    public static float gameSpeed = 7;
    public static int punkte;

    public static float zeit;

    /// <summary>
    /// Coin tier level read by Punkte when a coin spawns; GameSpeedErhohen raises it and the wall
    /// script sets it back to 1.
    /// </summary>
    public static float kanisterWertigkeit; 



    public GameObject MunzePrefab;
    public GameObject KanisterPrefab;
    public GameObject BusPrefab;
    /// <summary>
    /// Lane code 0 to 3 that decides which lanes the bus and cans may use; 0 allows all three.
    /// </summary>
    public int autoPosition;
    /// <summary>
    /// Lane of the last bus: 1 is x 0, 2 is x 3.51, 3 is x -3.31.
    /// </summary>
    public int busPosition;

    GameObject neuerBus;
    GameObject neuesAuto;

    float randomX;
    float randomXKan;
    int randomAuto;

    [Range(0f, 1f)]
    public float SpawnRate;

    private float myTIme;
    private float myLVLTime;

    // Start is called before the first frame update
    void Start()
    {
        // Statics survive scene reloads, so they are reset here before the first spawns.
        gameSpeed = 7;
        kanisterWertigkeit = 1;
        zeit = 60;

        NeuerBus();
        NeueMuenze();
        NeuerKanister();
        // Fuel cans keep spawning 3.5 s after start and every 3 s after that, besides the extra
        // ones from GameSpeedErhohen.
        InvokeRepeating("NeuerKanister", 3.5f, 3);
    }
    IEnumerator MuenzenSpawining()
    {
        yield return new WaitForSeconds(SpawnRate);
        NeueMuenze();
    }
    public void NeuerBus()
    {

        // Random.Range with ints excludes the upper bound, so Range(1, 4) gives 1 to 3 and
        // Range(1, 3) gives 1 or 2. For codes 1 to 3, each case leaves out one lane; for example,
        // case 2 picks only x 3.51 or -3.31.
        switch (autoPosition)
        {
            case 0:
                randomAuto = Random.Range(1, 4);
                switch (randomAuto)
                {
                    case 1:
                        neuerBus = Instantiate(BusPrefab);
                        neuerBus.transform.position = new Vector3(0, 10);
                        busPosition = 1;
                        break;
                    case 2:
                        neuerBus = Instantiate(BusPrefab);
                        neuerBus.transform.position = new Vector3(3.51f, 10);
                        busPosition = 2;
                        break;
                    case 3:
                        neuerBus = Instantiate(BusPrefab);
                        neuerBus.transform.position = new Vector3(-3.31f, 10);
                        busPosition = 3;
                        break;
                }
                break;
            case 1:
                randomAuto = Random.Range(1, 3);
                switch (randomAuto)
                {
                    case 1:
                        neuerBus = Instantiate(BusPrefab);
                        neuerBus.transform.position = new Vector3(0, 10);
                        busPosition = 1;
                        break;
                    case 2:
                        neuerBus = Instantiate(BusPrefab);
                        neuerBus.transform.position = new Vector3(3.51f, 10);
                        busPosition = 2;
                        break;
                }
                break;
            case 2:
                randomAuto = Random.Range(1, 3);
                switch (randomAuto)
                {
                    case 1:
                        neuerBus = Instantiate(BusPrefab);
                        neuerBus.transform.position = new Vector3(3.51f, 10);
                        busPosition = 2;
                        break;
                    case 2:
                        neuerBus = Instantiate(BusPrefab);
                        neuerBus.transform.position = new Vector3(-3.31f, 10);
                        busPosition = 3;
                        break;
                }
                break;
            case 3:
                randomAuto = Random.Range(1, 3);
                switch (randomAuto)
                {
                    case 1:
                        neuerBus = Instantiate(BusPrefab);
                        neuerBus.transform.position = new Vector3(0, 10);
                        busPosition = 1;
                        break;
                    case 2:
                        neuerBus = Instantiate(BusPrefab);
                        neuerBus.transform.position = new Vector3(-3.31f, 10);
                        busPosition = 3;
                        break;
                }
                break;
        }

    }
    public void NeuesAuto()
    {
        autoPosition = Random.Range(1, 4);
        switch (autoPosition)
        {
           
        }
    }
    public void NeueMuenze()
    {

        switch (busPosition)
        {
            case 1:
                //links & mitte
                randomX = Random.Range(-1.28f, 4);
                
                break;
            case 3:
                //mitte & rechts
                int random1To2 = Random.Range(1, 3);
                switch (random1To2)
                {
                    case 1:
                        randomX = Random.Range(-4f, -2);
                        break;
                    case 2:
                        randomX = Random.Range(1.95f, 4);
                        break;
                }
                break;
            case 2:
                //links & rechts
                randomX = Random.Range(-4, 1.55f);
            break;
        }

        randomX = Random.Range(-4f, 4);
        // Each coin is spawned at y 6 with the x from the preceding line; Punkte scrolls it down
        // from there.
        GameObject neueMuenze = Instantiate(MunzePrefab);
        neueMuenze.transform.position = new Vector2(randomX, 6);
    }
    public void GameSpeedErhohen()
    {
        normalerTrail.SetActive(false);
        SpeedTrail.SetActive(true);
        // Each pickup raises the scroll speed by 1.25 and moves coins up one tier level. One extra
        // can appears at once, and the speed trail shows for 1 s until NormalZustand swaps it
        // back.
        gameSpeed += 1.25f;
        kanisterWertigkeit++;
        NeuerKanister();
        Invoke("NormalZustand", 1f);

    }
    void NormalZustand()
    {
        normalerTrail.SetActive(true);
        SpeedTrail.SetActive(false);
    }
    public void NeuerKanister()
    {
        // The can's x range follows the lane code: 0 uses the whole road from -4 to 4, 2 uses one
        // of two side strips chosen 50/50, and 1 and 3 use a one-sided span.
        switch (autoPosition)
        {
            case 0:
                randomXKan = Random.Range(-4f, 4);
                break;
            case 1:
                randomXKan = Random.Range(-1.28f, 4);
                break;
            case 2:
                int random1To2 = Random.Range(1, 3);
                switch (random1To2)
                {
                    case 1:
                        randomXKan = Random.Range(-4f, -2);
                        break;
                    case 2:
                        randomXKan = Random.Range(1.95f, 4);
                        break;
                }
                break;
            case 3:
                randomXKan = Random.Range(-4, 1.55f);
                break;
        }
        GameObject neuerKanister = Instantiate(KanisterPrefab);
        // Cans spawn higher (y 15) than coins (y 6).
        neuerKanister.transform.position = new Vector2(randomXKan, 15);
    }
    public void BusWandGetroffen()
    {
        // A wall hit slows scrolling to 3; this method leaves kanisterWertigkeit unchanged.
        gameSpeed = 3;
    }
    void Update()
    {
        myTIme += Time.deltaTime;
        // The spawn interval shrinks as speed grows: 4.65 / 7 ≈ 0.66 s at start, 4.65 / 3 = 1.55 s
        // after a wall hit.
        SpawnRate = 4.65f / gameSpeed;
        
      
        
        if (myTIme >= SpawnRate)
        {
            NeueMuenze();
            myTIme = 0;
        }

        myLVLTime += Time.deltaTime;
        // Counts the 60 s level clock down; it is not clamped at zero here.
        zeit -= Time.deltaTime;


        // Jump steers Toni left and Submit steers him right; the edge checks below keep him moving
        // that way until he reaches the opposite limit.
        if (Input.GetButtonDown("Jump"))
        {

            ToniLinks();
        }
        if (Input.GetButtonDown("Submit"))
        {
            ToniRechts();
        }
        // Toni moves right until x reaches 4.73 and then turns; he moves left until -4.86 and then
        // turns, so he keeps riding back and forth without input.
        if(leftOn == false)
        {
            if (toniTones.transform.position.x < 4.73f)
            {
                toniTones.transform.Translate(Vector2.right * Time.deltaTime * fahrSpeed, Space.World);
            }
        }
        if (toniTones.transform.position.x >= 4.73f && leftOn == false)
        {
            leftOn = true;
            toniAnim.SetBool("leftOn", true);
            
        }

        if(leftOn == true)
        {
            if (toniTones.transform.position.x > -4.86f)
            {
                toniTones.transform.Translate(Vector2.left * Time.deltaTime * fahrSpeed, Space.World);
            }
        }
        if (toniTones.transform.position.x <= -4.86f && leftOn == true)
        {
            leftOn = false;
            toniAnim.SetBool("leftOn", false);
        }


    }
    public void ToniLinks()
    {
        leftOn = true;
        nextXpos = toniTones.transform.position.x - abStand;
        // Keeps the animator's leftOn parameter in step with the static flag.
        toniAnim.SetBool("leftOn", true);
    }
    public void ToniRechts()
    {
        leftOn = false;
        nextXpos = toniTones.transform.position.x + abStand;
        toniAnim.SetBool("leftOn", false);
    }
}
