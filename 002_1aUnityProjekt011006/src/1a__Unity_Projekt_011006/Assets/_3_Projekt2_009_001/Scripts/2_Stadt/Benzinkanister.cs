using UnityEngine;

/// <summary>
/// Fuel can that scrolls down at full gameSpeed and raises the speed when Toni collects it.
/// </summary>
public class Benzinkanister : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

        transform.Translate(Vector2.down * Time.deltaTime * GameManager2.gameSpeed, Space.World);

        // Cans that are missed are removed below y = -6.
        if (transform.position.y <= -6)
        {
            Destroy(this.gameObject);
        }
    }


    private void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.tag == "Toni")
        {
            GameObject.Find("GameManager").GetComponent<GameManager2>().GameSpeedErhohen();
            Destroy(this.gameObject);
        }

    }
}
