/*
 * Steers the ship from the input axes each physics step until the game is over.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour
{
    Rigidbody shipRigidbody;

    void Start()
    {
        shipRigidbody = GetComponent<Rigidbody>();
    }

    void FixedUpdate()
    {
        if (GameObject.Find("_Scripts").GetComponent<GameController>().gameOver == false)
        { 
            float horizontalInput = Input.GetAxis("Horizontal");
            float verticalInput = Input.GetAxis("Vertical");
            shipRigidbody.velocity = new Vector3(2.0f * horizontalInput, 0, 2.0f * verticalInput);
            // Clamps x to -2.9..2.9 and z to 0..4.5 with y held at 0, and rolls the ship -45
            // degrees per unit of horizontal input.
            transform.SetPositionAndRotation(new Vector3(Mathf.Clamp(transform.position.x, -2.9f, 2.9f), 0, Mathf.Clamp(transform.position.z, 0, 4.5f)), Quaternion.Euler(0, 0, -45.0f * horizontalInput));
        }
    }
}
