using UnityEngine;
using UnityEngine.UI;

public class frameAlpha : MonoBehaviour
{
    Image myImage;
    Color whiteC;

    // Start is called before the first frame update
    void Start()
    {
        myImage = GetComponent<Image>();
        whiteC = Color.white;
    }


    /// <summary>
    /// Restores full opacity, and Update then fades it out again.
    /// </summary>
    public void GotHitbyAFuckingPiano()
    {
        whiteC = Color.white;
    }

    // Update is called once per frame
    void Update()
    {
        // The alpha falls by 0.34 per second, from 1 to 0 in about 2.9 s.
        whiteC.a -= 0.34f * Time.deltaTime;
        myImage.color = whiteC;
    }
}
