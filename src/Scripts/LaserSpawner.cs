/*
 * While the game runs, holding the left mouse button fires a laser from the spawn point at most
 * once every 0.25 seconds.
 */
using UnityEngine;

public class LaserSpawner : MonoBehaviour
{
    public GameObject laser;
    public GameObject laserSpawnPoint;
    private float nextFireTime;

    void Start()
    {
        nextFireTime = 0.0f;
    }

    void Update()
    {
        if (GameObject.Find("_Scripts").GetComponent<GameController>().gameOver == false)
        {
            if (Input.GetMouseButton(0) && Time.time >= nextFireTime)
            {
                Instantiate(laser, laserSpawnPoint.transform.position, laser.transform.rotation);
                // nextFireTime starts at 0, so the first click fires immediately.
                nextFireTime = Time.time + 0.25f;
            }
        }
    }
}
