/*
 * Registers Load as scene 0, loads it, then gives control to Engine.Play, which runs frames from
 * console input. Load builds the ship, a scripts object holding the asteroid spawner and game
 * controller, the music object and four text objects, and adds them to the scene list. The
 * explosion, laser and three asteroid objects stay outside the scene list and serve only as
 * originals referenced by those components.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Game
{
    public static void Main()
    {
        // LoadScene indexes this array, so it has to be set before the call below.
        SceneManager.scenes = new System.Action[] { Load };
        SceneManager.LoadScene(0);
        Engine.Play();
    }

    static void Load()
    {
        var explosion = new GameObject("AsteroidExplosion");
        var asteroids = new[] { 1, 2, 3 }.Select(i => new GameObject("Asteroid" + i, new Rigidbody(), new Collider(),
            new AsteroidController { asteroidExplosionEffect = explosion, shipExplosionEffect = new GameObject("ShipExplosion") })
            { transform = { position = new Vector3(0, 0, 9) } }).ToArray();
        var laserSpawner = new LaserSpawner { laser = new GameObject("Laser", new Rigidbody(), new Collider(), new LaserController { asteroidExplosionEffect = explosion }) };
        var ship = laserSpawner.laserSpawnPoint = new GameObject("Ship", new Rigidbody(), new Collider(), new PlayerController(), laserSpawner) { tag = "Ship" };
        var texts = new[] { "Score: 0", "Game Over", "Press R to restart", "Press Q to quit" }.Select(shown => new Text { text = shown }).ToArray();
        GameObject.scene.AddRange(new[] { new GameObject("GameMusic", new AudioSource()), ship, new GameObject("_Scripts",
            new AsteroidSpawner { asteroids = asteroids },
            new GameController { scoreText = texts[0], gameOverText = texts[1], restartText = texts[2], quitText = texts[3] }) });
        // Only the score text starts active, so Engine's printout and GameObject.Find skip the
        // other three.
        GameObject.scene.AddRange(texts.Select((text, i) => new GameObject(text.text, text) { active = i == 0 }));
    }
}
