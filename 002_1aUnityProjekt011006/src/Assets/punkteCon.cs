/*
 * Shows the GameDes.punkteImGame score each frame with up to four digit images. Update turns the
 * score into its decimal string and, by its length, moves the first n images under Container and
 * shows them, and parks the rest under Lager and hides them. AusgabeFunktion picks each visible
 * image's sprite from zahl. stellen needs at least four images and zahl ten sprites ordered 0 to
 * 9.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class punkteCon : MonoBehaviour
{
    public Sprite[] zahl;
    /// <summary>
    /// Left to right: stellen[0] shows the most significant digit.
    /// </summary>
    public Image[] stellen;
    public Transform Container;
    public Transform Lager;
    public int testZahl;
    void Start()
    {
        // All digits start hidden; the first Update shows the right ones.
        stellen[0].gameObject.SetActive(false);
        stellen[1].gameObject.SetActive(false);
        stellen[2].gameObject.SetActive(false);
        stellen[3].gameObject.SetActive(false);
    }
    void Update()
    {
        // Read again every frame, so the display follows score changes made anywhere without any
        // event.
        testZahl = GameDes.punkteImGame;

        // Zero and negative scores both show as a single 0.
        if (testZahl <= 0)
        {
            stellen[0].gameObject.transform.SetParent(Container);
            stellen[1].gameObject.transform.SetParent(Lager);
            stellen[2].gameObject.transform.SetParent(Lager);
            stellen[3].gameObject.transform.SetParent(Lager);
            stellen[0].sprite = zahl[0];
            stellen[0].gameObject.SetActive(true);
            stellen[1].gameObject.SetActive(false);
            stellen[2].gameObject.SetActive(false);
            stellen[3].gameObject.SetActive(false);
        }

        if (testZahl > 0)
        {
            // Example: 357 gives "357" with length 3, so stellen[0..2] get zahl[3], zahl[5] and
            // zahl[7], and stellen[3] is hidden under Lager.
            string zahl_stellen = testZahl.ToString();
            // Holds each digit as a one-character string; the cases below read the characters of
            // zahl_stellen directly.
            string[] String_Ziffern = new string[zahl_stellen.Length];
            for (int i = 0; i < zahl_stellen.Length; i++)
            {
                String_Ziffern[i] = Convert.ToString(zahl_stellen[i]);
            }


            // Scores of 10000 or more have five digits, match no case, and leave the images as the
            // previous frame set them.
            switch (zahl_stellen.Length)
            {
                case 1:
                    // Parenting is redone every frame, so each image sits under Container or Lager
                    // to match the current length, whatever the last frame chose.
                    stellen[0].gameObject.transform.SetParent(Container);
                    stellen[1].gameObject.transform.SetParent(Lager);
                    stellen[2].gameObject.transform.SetParent(Lager);
                    stellen[3].gameObject.transform.SetParent(Lager);
                    AusgabeFunktion(zahl_stellen[0], 0);
                    stellen[0].gameObject.SetActive(true);
                    stellen[1].gameObject.SetActive(false);
                    stellen[2].gameObject.SetActive(false);
                    stellen[3].gameObject.SetActive(false);
                    break;
                case 2:
                    stellen[0].gameObject.transform.SetParent(Container);
                    stellen[1].gameObject.transform.SetParent(Container);
                    stellen[2].gameObject.transform.SetParent(Lager);
                    stellen[3].gameObject.transform.SetParent(Lager);
                    AusgabeFunktion(zahl_stellen[0], 0);
                    AusgabeFunktion(zahl_stellen[1], 1);
                    stellen[0].gameObject.SetActive(true);
                    stellen[1].gameObject.SetActive(true);
                    stellen[2].gameObject.SetActive(false);
                    stellen[3].gameObject.SetActive(false);
                    break;
                case 3:
                    stellen[0].gameObject.transform.SetParent(Container);
                    stellen[1].gameObject.transform.SetParent(Container);
                    stellen[2].gameObject.transform.SetParent(Container);
                    stellen[3].gameObject.transform.SetParent(Lager);
                    AusgabeFunktion(zahl_stellen[0], 0);
                    AusgabeFunktion(zahl_stellen[1], 1);
                    AusgabeFunktion(zahl_stellen[2], 2);
                    stellen[0].gameObject.SetActive(true);
                    stellen[1].gameObject.SetActive(true);
                    stellen[2].gameObject.SetActive(true);
                    stellen[3].gameObject.SetActive(false);
                    break;
                // Four digits fill all images, covering scores from 1000 to 9999.
                case 4:
                    stellen[0].gameObject.transform.SetParent(Container);
                    stellen[1].gameObject.transform.SetParent(Container);
                    stellen[2].gameObject.transform.SetParent(Container);
                    stellen[3].gameObject.transform.SetParent(Container);
                    AusgabeFunktion(zahl_stellen[0], 0);
                    AusgabeFunktion(zahl_stellen[1], 1);
                    AusgabeFunktion(zahl_stellen[2], 2);
                    AusgabeFunktion(zahl_stellen[3], 3);
                    stellen[0].gameObject.SetActive(true);
                    stellen[1].gameObject.SetActive(true);
                    stellen[2].gameObject.SetActive(true);
                    stellen[3].gameObject.SetActive(true);
                    break;
            }
        }
    }

    /// <summary>
    /// Maps the characters '0' to '9' to zahl[0] to zahl[9] on image stellen[stelle]; any other
    /// character leaves that sprite unchanged, and Update only passes digits of positive scores.
    /// </summary>
    public void AusgabeFunktion(char charZ, int stelle)
    {
        switch (charZ)
        {
            case '0':
                stellen[stelle].sprite = zahl[0];
                break;
            case '1':
                stellen[stelle].sprite = zahl[1];
                break;
            case '2':
                stellen[stelle].sprite = zahl[2];
                break;
            case '3':
                stellen[stelle].sprite = zahl[3];
                break;
            case '4':
                stellen[stelle].sprite = zahl[4];
                break;
            case '5':
                stellen[stelle].sprite = zahl[5];
                break;
            case '6':
                stellen[stelle].sprite = zahl[6];
                break;
            case '7':
                stellen[stelle].sprite = zahl[7];
                break;
            case '8':
                stellen[stelle].sprite = zahl[8];
                break;
            case '9':
                stellen[stelle].sprite = zahl[9];
                break;
        }

    }
}
