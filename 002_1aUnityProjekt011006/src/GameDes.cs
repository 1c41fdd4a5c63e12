/*
 * Runs the music-timed chain of levels across scene loads: it plays the soundtrack, counts song
 * time and switches to the next level when the song reaches set timestamps. In the original mode,
 * Update keeps starting the Level1_vorladen coroutine for whichever LvlNLaden flag is set. That
 * coroutine requests one async load, holds it at the activation gate, and lets it through once a
 * time threshold in Update has raised the matching LvlNStarten flag; its completion branch then
 * arms the next LvlNLaden. The remix mode skips preloading and calls SceneManager.LoadScene
 * directly at its own timestamps. Menu buttons enter through NormalerTrack, RemixTrack,
 * IcomefromtheTutorial and ApplausAbfahren.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameDes : MonoBehaviour
{
    public float myGameTime;
    public bool firstLvl;
    public bool secondLvl;
    public bool thirdLvl;
    public bool fourthLvl;
    /// <summary>
    /// LvlNLaden makes Update start a preload coroutine for level N every frame it stays true;
    /// LvlNStarten lets that level's parked scene activate.
    /// </summary>
    public bool Lvl1Laden;
    public bool Lvl2Laden;
    public bool Lvl3Laden;
    public bool Lvl4Laden;
    public bool Lvl1Starten;
    public bool Lvl2Starten;
    public bool Lvl3Starten;
    public bool Lvl4Starten;

    public bool Lvl1LadenRmx;
    public bool Lvl2LadenRmx;
    public bool Lvl3LadenRmx;
    public bool Lvl4LadenRmx;
    public bool Lvl1StartenRmx;
    public bool Lvl2StartenRmx;
    public bool Lvl3StartenRmx;
    public bool Lvl4StartenRmx;

    /// <summary>
    /// True from the moment the Schulhof async load is requested until its activation has finished.
    /// </summary>
    public bool Szene1ImSpeicher;
    public GameObject On;
    public GameObject Off;
    /// <summary>
    /// While true, coroutine runs reuse the pending asynC load instead of requesting another one;
    /// each level's completion branch clears it.
    /// </summary>
    public bool einmalig;
    AsyncOperation asynC;
    AsyncOperation asynC2;
    AsyncOperation asynC3;
    AsyncOperation asynC4;

    public bool einmaligRmx;

    /// <summary>
    /// Static, so it can be read without a reference; it selects which timing block Update runs.
    /// </summary>
    public static bool remixOn;

    public GameObject girlAnsage;
    public Text girlSpruch;
    private AudioSource audioSystem;

    public AudioClip originalTrack;
    public AudioClip remixTrack;
    public AudioClip aPPlaus;

    Scene currentScene;
    public bool gameIsRunning;
    /// <summary>
    /// Score total that ToniSpringt.GetPoints adds to; both track starts reset it to 0.
    /// </summary>
    public static int punkteImGame;


    void Awake()
    {
        // Keeps this object, its AudioSource and all flags alive across scene loads, which the
        // level chain needs because each level is a separate scene.
        DontDestroyOnLoad(gameObject);
        audioSystem = GetComponent<AudioSource>();
        
        
        
    }
    private void Start()
    {
        // Only logs the stored remix setting; 0 and 1 are the two values checked.
        if (PlayerPrefsManagment.GetRemixStat() == 0)
        {
            Debug.Log("Kein Remix");
        }
        if (PlayerPrefsManagment.GetRemixStat() == 1)
        {
            Debug.Log("Remix erlaubt");
        }
        
    }
    public void NormalerTrack()
    {
        Debug.Log("Normaler Track");
        firstLvl = false;
        secondLvl = false;
        thirdLvl = false;
        fourthLvl = false;
        gameIsRunning = true;
        myGameTime = 0;
        // Lets the already preloaded Schulhof scene activate on the next coroutine run; the timer
        // restarts at 0 so the thresholds in Update line up with the track.
        Lvl1Starten = true;
        Off.SetActive(true);
        punkteImGame = 0;
        remixOn = false;
    }
    public void TimTutorial_starten()
    {
        FindObjectOfType<Tutorial>(true).gameObject.SetActive(true);
    }
    public void RemixTrack()
    {
        firstLvl = false;
        secondLvl = false;
        thirdLvl = false;
        fourthLvl = false;
        gameIsRunning = true;
        myGameTime = 0;
        remixOn = true;
        Off.SetActive(true);
        
        // The remix starts on the Mofa level, loaded synchronously; Update starts the remix clip
        // once that scene is active.
        SceneManager.LoadScene("04 Lvl2 Mofa");

        punkteImGame = 0;
        // Clearing einmaligRmx lets Update start the remix clip once again.
        einmaligRmx = false;
    }
    IEnumerator Level1_vorladen(string levelName)
    {
       
       
        // Defers the body to a later frame instead of running it inside Update's call.
        yield return new WaitForSeconds(0.00001f);

        // Only the first run after einmalig is cleared requests a load; later runs fall through
        // and inspect that same handle.
        if (einmalig == false)
        {
            

            Debug.Log("Visiere folgende Szene an:" + levelName);
            asynC = SceneManager.LoadSceneAsync(levelName);

            if (levelName == "03 Lvl1 Schulhof")
            {
                Szene1ImSpeicher = true;
            }

            einmalig = true;

        }
            
        // With activation held, Unity stops the load at progress 0.9, so the next level waits in
        // memory until its timestamp arrives.
        asynC.allowSceneActivation = false;

        

        //----------Vorladen ---------//

        //----------Level1 Original---------//
            if (asynC.progress == 0.9f && Lvl1Starten == true)
            {
                // Reached once the load is parked at 0.9 and Level 1 is allowed. Raising Lvl2Laden
                // makes Update start Mofa runs, but these reuse asynC until einmalig is cleared
                // below.
                Debug.Log("Starte Level :" + levelName);
                asynC.allowSceneActivation = true;
                Lvl1Laden = false;
                Lvl2Laden = true;
            }

            // When activation has finished (progress 1), a later run starts the original track and
            // clears einmalig, so the next run requests the Mofa load.
            if (asynC.progress == 1 && Lvl1Starten == true)
            {

                audioSystem.clip = originalTrack;
                audioSystem.Play();
                

                Lvl1Starten = false;
                einmalig = false;
                if (levelName == "03 Lvl1 Schulhof")
                {
                    Szene1ImSpeicher = false;

                }
            yield break;
            }

        //----------Level2 Original---------//
            if (asynC.progress == 0.9f && Lvl2Starten == true)
            {
                // Levels 2 to 4 follow the same pattern: the Starten flag set by a time threshold
                // activates the parked load, and the completion branch clears einmalig and arms
                // the next LvlNLaden.
                Debug.Log("Starte Level :" + levelName);
                asynC.allowSceneActivation = true;
                Lvl2Laden = false;
            }
            if (asynC.progress == 1 && Lvl2Starten == true)
            {
                Lvl2Laden = false;
                Lvl2Starten = false;
                einmalig = false;

                Lvl3Laden = true;
                Off.SetActive(true);
                yield break;
            }

        //----------Level3 Original---------//
            if (asynC.progress == 0.9f && Lvl3Starten == true)
            {
                Debug.Log("Starte Level :" + levelName);
                asynC.allowSceneActivation = true;
                Lvl3Laden = false;
            }
            if (asynC.progress == 1 && Lvl3Starten == true)
            {
                
                Lvl3Laden = false;
                Lvl3Starten = false;
                einmalig = false;
                
                Lvl4Laden = true;
                yield break;
            }

        //----------Level4 Original---------//
            if (asynC.progress == 0.9f && Lvl4Starten == true)
            {
                Debug.Log("Starte Level :" + levelName);
                asynC.allowSceneActivation = true;
                Lvl3Laden = false;
                Lvl4Laden = false;
            }
            if (asynC.progress == 1 && Lvl4Starten == true)
            {
                Lvl4Laden = false;
                Lvl4Starten = false;
                einmalig = false;
                
                // After level 4 no further Laden flag is armed, so preloading stops here.
                Off.SetActive(true);
                Lvl1Laden = false;
                yield break;
            }
    }
    public void ApplausAbfahren()
    {
        Debug.Log("Applaus");
        // Replaces whatever track is playing with the applause clip and stops the song timer, so
        // no further level thresholds are reached.
        audioSystem.Stop();
        audioSystem.clip = aPPlaus;
        audioSystem.Play();
        firstLvl = false;
        secondLvl = false;
        thirdLvl = false;
        fourthLvl = false;
        myGameTime = 0;
        gameIsRunning = false;
        
    }
    public void SoundsStoppen()
    {
        Debug.Log("Musik stoppen");
        audioSystem.Stop();
    }
        
    public void IcomefromtheTutorial()
    {
        Debug.Log("Ich werde ausgeführt");
        // Starts the Schulhof preload directly and clears all Laden flags, so Update starts no
        // more preload runs unless the start-screen scene is active.
        StartCoroutine(Level1_vorladen("03 Lvl1 Schulhof"));
        Lvl1Laden = false;
        Lvl2Laden = false;
        Lvl3Laden = false;
        Lvl4Laden = false;
    }
    void Update()
    {

         currentScene = SceneManager.GetActiveScene();

        // While the start screen is active, Level 1 preloading is requested again every frame, so
        // Schulhof is ready before a track is picked.
        if (currentScene.name == "02 StartScreen")
        {
            Debug.Log("lade vor");
            Lvl1Laden = true;
            Lvl2Laden = false;
            Lvl3Laden = false;
            Lvl4Laden = false;

        }

        // A new coroutine starts every frame a Laden flag stays set; each run checks the single
        // asynC handle once.
        if (Lvl1Laden == true)
        {
            StartCoroutine(Level1_vorladen("03 Lvl1 Schulhof"));
        }

        if (Lvl2Laden == true)
        {
            StartCoroutine(Level1_vorladen("04 Lvl2 Mofa"));
        }

        if (Lvl3Laden == true)
        {
            StartCoroutine(Level1_vorladen("05 Lvl3 SkyDive"));
        }

        if (Lvl4Laden == true)
        {
            StartCoroutine(Level1_vorladen("06 Lvl4 Wueste"));
        }

        // Original-track timing: the thresholds 42.691 s, 106.691 s and 170.691 s are 64 s apart.
        // Each one fires once because of its level flag and raises the next LvlNStarten, which the
        // preload coroutine turns into a scene switch.
        if (remixOn == false)
        {
            if (gameIsRunning == true)
            {
                myGameTime += Time.deltaTime;
            }



            if (myGameTime >= 42.691f && firstLvl == false)
            {

                firstLvl = true;


                // At the first switch, the level-1 score from ToniSpringt is moved into
                // GameManager2's static total.
                GameManager2.punkte += ToniSpringt.PunkteImErstenLevel;
                Lvl2Starten = true;
                
            }

            if (myGameTime >= 106.691f && firstLvl == true && secondLvl == false)
            {
                secondLvl = true;
                Lvl3Starten = true;
            }
            if (myGameTime >= 170.691f && firstLvl == true && secondLvl == true && thirdLvl == false)
            {
                thirdLvl = true;
                Lvl4Starten = true;
            }
        }

        currentScene = SceneManager.GetActiveScene();
        // Stops the music every frame while the album-tour scene is active.
        if (currentScene.name == "05 Album Tour")
        {
            audioSystem.Stop();
        }

        //Remix Track
        if (remixOn == true)
            {
            currentScene = SceneManager.GetActiveScene();
            // Starts the remix clip only once per remix run, when the Mofa scene is active.
            if(currentScene.name == "04 Lvl2 Mofa"&& einmaligRmx == false)
            {
                audioSystem.clip = remixTrack;
                audioSystem.Play();
                einmaligRmx = true;
                gameIsRunning = true;
                
            }
                
            if (gameIsRunning == true)
                {
                    myGameTime += Time.deltaTime;
                }
                
            
            
                // Remix timing loads scenes synchronously: SkyDive at 75 s, Schulhof at 131 s and
                // Wueste at 160.691 s.
                if (myGameTime >= 75f && firstLvl == false)
                {

                    firstLvl = true;


                    GameManager2.punkte += ToniSpringt.PunkteImErstenLevel;
                    SceneManager.LoadScene("05 Lvl3 SkyDive");
                }

                if (myGameTime >= 131f && firstLvl == true && secondLvl == false)
                {
                    secondLvl = true;
                    Off.SetActive(true);
                    SceneManager.LoadScene("03 Lvl1 Schulhof");
                }

                if (myGameTime >= 160.691f && secondLvl == true && thirdLvl == false)
                {
                thirdLvl = true;
                SceneManager.LoadScene("06 Lvl4 Wueste");
                    // Leaving remix mode hands Update back to the original block; firstLvl,
                    // secondLvl and thirdLvl are all true by now, so none of its thresholds fire
                    // again.
                    remixOn = false;
                einmaligRmx = false;
                }
            }
            
    }
}
