/*
 * Drives a laser bolt forward along z at 10 units per second each physics step, and removes it
 * past z 9.57 or as soon as the game is over. A trigger contact with anything not tagged Ship
 * destroys that object, spawns an explosion and adds score.
 */
using UnityEngine;

public class LaserController : MonoBehaviour
{
    Rigidbody laserRigidbody;
    public GameObject asteroidExplosionEffect;

    void Start()
    {
        laserRigidbody = GetComponent<Rigidbody>();
    }

    void FixedUpdate()
    {
        if (GameObject.Find("_Scripts").GetComponent<GameController>().gameOver == false)
        {
            laserRigidbody.velocity = new Vector3(0, 0, 10);
            if (transform.position.z >= 9.57f)
            {
                Destroy(gameObject);
            }
        }
        else
        {
            Destroy(gameObject);
        }
    }

    private void OnTriggerEnter(Collider other)
    {
        if (!other.gameObject.CompareTag("Ship"))
        {
            // ClosestPoint places the burst on the target's surface.
            GameObject effect = Instantiate(asteroidExplosionEffect, other.ClosestPoint(transform.position), Quaternion.identity);
            Destroy(effect, 2.0f);
            Destroy(other.gameObject);
            GameObject.Find("_Scripts").GetComponent<GameController>().UpdateScore();
            Destroy(gameObject);
        }
    }
}
