/*
 * Holds a speed value for the Inspector; its Start and Update do nothing.
 */
using UnityEngine;

public class Teesy : MonoBehaviour {
    public float speed;
	void Start () {
	
	}
	
	void Update () {
        
	}
}
