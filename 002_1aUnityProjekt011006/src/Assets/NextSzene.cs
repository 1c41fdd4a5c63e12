/*
 * LadeSzene loads the scene named "08 Gewinnspiel", replacing the current one.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class NextSzene : MonoBehaviour
{

    public void LadeSzene() {
        SceneManager.LoadScene("08 Gewinnspiel");
    }
}
