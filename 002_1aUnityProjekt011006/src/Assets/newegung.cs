/*
 * Sets a 3D Rigidbody's velocity to 2 left or right while an arrow key is held; with both held,
 * right wins, and the velocity stays after release.
 */
using UnityEngine;

public class newegung : MonoBehaviour
{
    Rigidbody myRigidBody;
    void Start()
    {
        myRigidBody = gameObject.GetComponent<Rigidbody>();
    }

    void Update()
    {
        if (Input.GetKey(KeyCode.LeftArrow))
        {
            myRigidBody.velocity = new Vector2(-2f, 0f);
        }
        if (Input.GetKey(KeyCode.RightArrow))
        {
            myRigidBody.velocity = new Vector2(2f, 0f);
        }

    }
}
