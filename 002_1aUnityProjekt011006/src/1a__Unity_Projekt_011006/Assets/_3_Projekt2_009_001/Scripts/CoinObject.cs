/*
 * A coin that rises at speedCoin and is removed at y 7 or above. When the object tagged Toni
 * touches it, the body hides and the explosion shows. The collider is disabled so the coin reacts
 * once, and the object is destroyed after half a second.
 */
using UnityEngine;

public class CoinObject : MonoBehaviour
{
    public float speedCoin;
    public int coinType;
    public GameObject explosion;
    public GameObject coinBody;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        transform.Translate(Vector2.up * Time.deltaTime * speedCoin, Space.World);

        if (transform.position.y >= 7)
        {
            Destroy(this.gameObject);
        }
    }

    private void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.tag == "Toni")
        {
            coinBody.SetActive(false);
            explosion.SetActive(true);
            GetComponent<CircleCollider2D>().enabled = false;
            Invoke("DestroyMe", 0.5f);
        }
    }

    void DestroyMe()
    {
        Destroy(this.gameObject);
    }
}
