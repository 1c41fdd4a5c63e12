/*
 * Scrolls the material texture vertically by Time.time × GameManager2.gameSpeed ÷ Dividor; for
 * example, 10 s at speed 5 with Dividor 50 gives offset 1.
 */
using UnityEngine;

public class scrollingStrasseLvl2 : MonoBehaviour {
    [Range(10f, 100f)]
    public float Dividor;
	
	
	void Start () {
	
	}
	
	void Update () {
        Vector2 offset = new Vector2(0, (Time.time * GameManager2.gameSpeed)/Dividor);
        GetComponent<Renderer>().material.mainTextureOffset = offset;
	}
}
