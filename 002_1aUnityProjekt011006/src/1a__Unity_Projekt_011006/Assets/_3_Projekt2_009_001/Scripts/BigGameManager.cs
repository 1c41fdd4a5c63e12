/*
 * Drives a loading bar. filling grows by 0.25 per second, so the bar is full after about four
 * seconds, and while it grows each frame has a 1 in 99 chance of showing another loading text.
 * When the bar is full, the text colour is blanked and the levelOn trigger fires once, guarded by
 * levelStartbereit.
 */
using UnityEngine;
using UnityEngine.UI;

public class BigGameManager : MonoBehaviour
{
    public Text loadText;
    public Image fillamountIMg;
    public float filling;
    public string[] ladenTexte;
    public Color blankC;
    bool levelStartbereit;
    public Animator levelStart;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (filling < 1)
        {
            filling += 0.25f * Time.deltaTime;
            fillamountIMg.fillAmount = filling;
            int Zufall = Random.Range(1, 100);
            if (Zufall == 1)
            {
                int strln = ladenTexte.Length - 1;
                int wrdTxt = Random.Range(0, strln);
                loadText.text = ladenTexte[wrdTxt];
            }
        }

        if (filling >= 1 && levelStartbereit == false)
        {
            loadText.color = blankC;
            levelStartbereit = true;
            levelStart.SetTrigger("levelOn");
        }



    }
}
