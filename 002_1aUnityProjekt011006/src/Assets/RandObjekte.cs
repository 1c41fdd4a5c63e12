/*
 * Moves the object down in world space at GameManager2.gameSpeed units per second and destroys it
 * at y −10 or below.
 */
using UnityEngine;

public class RandObjekte : MonoBehaviour {

	void Start () {
	
	}
	
    void Update()
    {
        transform.Translate(Vector2.down * Time.deltaTime * GameManager2.gameSpeed, Space.World);
        if (transform.position.y <= -10f)
        {
            Destroy(gameObject);
        }

    }
}
