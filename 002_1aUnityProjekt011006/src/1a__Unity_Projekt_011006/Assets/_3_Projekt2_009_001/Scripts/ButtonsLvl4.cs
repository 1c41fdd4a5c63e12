/*
 * Button handlers for the menu screens that switch scenes and prepare the shared GameDes state.
 * This covers its static remixOn and punkteImGame, plus instance flags and music, reached either
 * through the gameDes field or by finding the GameDesign object.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ButtonsLvl4 : MonoBehaviour
{
    public GameDes gameDes;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void ReplayButton()
    {
        GameObject.Find("GameDesign").GetComponent<GameDes>().SoundsStoppen();
        SceneManager.LoadScene("02 StartScreen");
    }

    /// <summary>
    /// Restarts play in place without loading a scene, by clearing all four level flags, marking
    /// the game as running and zeroing the game time.
    /// </summary>
    public void NormalerPlay()
    {
        GameObject.Find("GameDesign").GetComponent<GameDes>().NormalerTrack();
        gameDes.firstLvl = false;
        gameDes.secondLvl = false;
        gameDes.thirdLvl = false;
        gameDes.fourthLvl = false;
        gameDes.gameIsRunning = true;
        gameDes.myGameTime = 0;
        
        
    }

    public void StarteSpiel()
    {
        // LoadScene completes on the next frame, so the GameDesign lookup that follows still
        // reaches the current scene's object.
        SceneManager.LoadScene("07 Info");
        GameObject.Find("GameDesign").GetComponent<GameDes>().SoundsStoppen();
    }

    public void BeginneDasSpiel()
    {
        GameDes.remixOn = false;
        gameDes.NormalerTrack();
        GameDes.punkteImGame = 0;
        SceneManager.LoadScene("03 Lvl1 Schulhof");
    }

    public void RemixModus()
    {
        Debug.Log(PlayerPrefsManagment.GetRemixStat());
        if (PlayerPrefsManagment.GetRemixStat() == 1)
        {
            Debug.Log("Remix erlaubt");
            GameDes.remixOn = true;
            gameDes.RemixTrack();
            GameDes.punkteImGame = 0;
        }
        else
        { Debug.Log("Remix nicht erlaubt");
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
