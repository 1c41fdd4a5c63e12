using UnityEngine;
using UnityEngine.SceneManagement;
public class IntroLvl : MonoBehaviour
{
    /// <summary>
    /// The scene name must match a scene in the build.
    /// </summary>
    public void StartGame()
    {
        SceneManager.LoadScene("02 StartScreen");
    }

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
