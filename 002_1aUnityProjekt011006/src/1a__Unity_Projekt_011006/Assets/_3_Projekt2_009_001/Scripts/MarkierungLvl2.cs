/*
 * Places a marker along a scale for GameManager2.kanisterWertigkeit. The scale uses 106.66 per
 * unit up to 5, two thirds of that from 5 to 15, then 106.66 again, and the result is shifted left
 * by 906.
 */
using UnityEngine;

public class MarkierungLvl2 : MonoBehaviour
{
    float myPos;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(GameManager2.kanisterWertigkeit <= 5)
        {
            myPos = GameManager2.kanisterWertigkeit * 106.66f; 
        }

        if (GameManager2.kanisterWertigkeit > 5 && GameManager2.kanisterWertigkeit < 15)
        {
            float KanWert = GameManager2.kanisterWertigkeit - 5;
            myPos = 533.30005f;
            // At a value of 10, 533.3 plus 5 times 71.107 gives 888.83, so x is -17.17.
            myPos += (KanWert * 106.66f /1.5f);
        }
        
        if (GameManager2.kanisterWertigkeit > 15)
        {

            float KanWert = GameManager2.kanisterWertigkeit - 15f;
            myPos = 533.30005f;
            myPos += 711.0667f;
            myPos += KanWert * 106.66f;
        }

        gameObject.transform.localPosition = new Vector2(myPos-906, 0);
    }
}
