/*
 * Plays a random intro clip and runs a timed splash sequence. The scene "00 Album" moves to "01
 * Tour" after 4.8 seconds, and "01 Tour" moves to "02 StartScreen" after 5 seconds. The scene is
 * read once in Start, and waitTime also drives loadImg's fill.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Album : MonoBehaviour
{
    public AudioClip[] audios;
    AudioSource audioSystem;
    public Image loadImg;
    public float waitTime;
    Scene currentScene;

    // Start is called before the first frame update
    void Start()
    {
        audioSystem = GetComponent<AudioSource>();
        // The int overload excludes its upper bound, so the index is 0 to 2 and audios needs at
        // least three clips.
        int myAudioIndex = Random.Range(0, 3);
        audioSystem.clip = audios[myAudioIndex];
        audioSystem.Play();
        currentScene = SceneManager.GetActiveScene();
    }

    public void SpielNeustarten()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        waitTime += Time.deltaTime;
        loadImg.fillAmount = waitTime / 4.8f;
        Debug.Log(waitTime);
        if (currentScene.name == "00 Album")
        {
            if (waitTime >= 4.8f)
            {
                SceneManager.LoadScene("01 Tour");
                waitTime = 0;
            }
        }

        if (currentScene.name == "01 Tour")
        {
            if (waitTime >= 5)
            {
                SceneManager.LoadScene("02 StartScreen");
                waitTime = 0;
            }
        }

    }
}
