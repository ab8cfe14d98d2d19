/*
 * Removes an asteroid that drifts to z -1.95 or below or, once the game is over, swaps it for an
 * explosion. Colliding with a Ship-tagged object destroys both and flags game over on the
 * GameController under _Scripts.
 */
using UnityEngine;

public class AsteroidController : MonoBehaviour
{
    public GameObject asteroidExplosionEffect;
    public GameObject shipExplosionEffect;

    void Update()
    {
        if(GameObject.Find("_Scripts").GetComponent<GameController>().gameOver == false)
        {
            if (transform.position.z <= -1.95f)
            {
                Destroy(gameObject);
            }
        }
        else
        {
            GameObject effect = Instantiate(asteroidExplosionEffect, transform.position, Quaternion.identity);
            Destroy(effect, 2.0f);
            Destroy(gameObject);
        }
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Ship"))
        {
            GameObject effect = Instantiate(shipExplosionEffect, other.transform.position, other.transform.rotation);
            Destroy(effect, 1.0f);
            Destroy(other.gameObject);
            // Setting gameOver first stops spawning, firing and steering, and every remaining
            // asteroid then explodes on its next Update.
            GameObject.Find("_Scripts").GetComponent<GameController>().gameOver = true;
            GameObject.Find("_Scripts").GetComponent<GameController>().MakeTextsVisible();
            Destroy(gameObject);
        }
    }
}
