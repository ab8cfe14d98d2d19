/*
 * Runs one coroutine for the whole game. After a one-second delay it spawns waves of ten asteroids
 * 0.75 seconds apart, with a five-second pause between waves. It checks the GameController's
 * gameOver flag before each spawn and at each wave end, and ends the coroutine for good once the
 * flag is set.
 */
using System.Collections;
using UnityEngine;

public class AsteroidSpawner : MonoBehaviour
{
    public GameObject[] asteroids;

	void Start ()
    {
        StartCoroutine(InstantiateAsteroid());
    }

    IEnumerator InstantiateAsteroid()
    {
        yield return new WaitForSeconds(1.0f);
        while(true)
        {
            for (int i = 0; i < 10; i++)
            { 
                if (GameObject.Find("_Scripts").GetComponent<GameController>().gameOver == false)
                {
                    // Integer Random.Range excludes its maximum, so only indexes 0 to 2 are drawn,
                    // and asteroids needs at least three entries.
                    int asteroidIndex = Random.Range(0, 3);
                    GameObject asteroid = Instantiate(asteroids[asteroidIndex], new Vector3(Random.Range(-2.56f, 2.56f), 0, asteroids[asteroidIndex].transform.position.z), asteroids[asteroidIndex].transform.rotation);
                    asteroid.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, -1.5f);
                    asteroid.GetComponent<Rigidbody>().angularVelocity = Random.insideUnitSphere * 3.5f;
                    yield return new WaitForSeconds(0.75f);
                }
                else
                {
                    break;
                }
            }
            if (GameObject.Find("_Scripts").GetComponent<GameController>().gameOver == false)
            { 
                yield return new WaitForSeconds(5.0f);
            }
            else
            {
                break;
            }
        }
    }
}
