/*
 * Runs the game headless: each test reloads the scene, feeds input lines made of a frame count
 * followed by held keys, and checks the status line Engine prints after the last of them. A helper
 * spawns asteroids by cloning the first asteroid template at a chosen depth.
 */
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class GameTests
{
    readonly StringWriter screen = new();

    public GameTests()
    {
        System.Console.SetOut(screen);
        // With empty input, the Engine.Play call at the end of Main returns at once, so the
        // constructor only loads the scene.
        System.Console.SetIn(TextReader.Null);
        Game.Main();
    }

    string Play(string lines)
    {
        System.Console.SetIn(new StringReader(lines));
        Engine.Play();
        // Output accumulates across calls, so only the final printed line is returned.
        return screen.ToString().Trim().Split('\n')[^1];
    }

    static void Asteroid(float z) => Object.Instantiate(GameObject.Find("_Scripts").GetComponent<AsteroidSpawner>().asteroids[0], new Vector3(0, 0, z), default);

    [Fact]
    public void Fly()
    {
        Assert.Contains("Ship (-2.94, 0.00, -0.04) (0.00, 0.00, 45.00)", Play("150 left down"));
    }

    [Fact]
    public void Fire()
    {
        Assert.Contains("4.80) (0.00, 0.00, 0.00) | Laser(Clone) (0.00, 0.00, 2.20)", Play("25 mouse0"));
        Assert.DoesNotContain("Laser", Play("40"));
    }

    [Fact]
    public void Shoot()
    {
        Asteroid(3);
        // The lookahead fails if any Asteroid followed by a digit remains, clones included, so the
        // asteroid placed at z 3 must be gone.
        Assert.Matches(@"^(?!.*Asteroid\d).*Score: 10.*Explosion\(Clone\) \(0.00, 0.00, 2.70", Play("20 mouse0"));
        Assert.Contains("(0.00, 0.00, 2.70)", Play("80"));
    }

    [Fact]
    public void Waves()
    {
        Object.Destroy(GameObject.Find("Ship"));
        Assert.Equal(9, Regex.Matches(Play("440"), @"Asteroid\d").Count);
        Assert.Equal(3, Regex.Matches(Play("260"), @"Asteroid\d").Count);
    }

    [Fact]
    public void GameOver()
    {
        Play("5 mouse0");
        Asteroid(0);
        Asteroid(5);
        Assert.Matches(@"^(?!.*Ship \().*Game Over.*restart.*quit.*ShipExplosion", Play("1 mouse0"));
        Assert.Matches(@"^(?!.*(Laser|Asteroid\d|Ship)).*Explosion\(Clone\) \(0.00, 0.00, 5.00", Play("60 mouse0 left"));
    }

    [Fact]
    public void RestartKeepsTheMusic()
    {
        // Static fields survive scene loads, so the flag is cleared by reflection; the last
        // assertion counts plays over all captured output.
        typeof(GameController).GetField("isGameMusicPlaying", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
        Assert.Contains("Laser", Play("1 mouse0\n1 R"));
        Asteroid(0);
        Assert.Matches(@"Ship \(.*Score: 0 \| Asteroid\d[^|]+$", Play("1\n1 R\n60"));
        Assert.Single(Regex.Matches(screen.ToString(), "GameMusic plays"));
    }

    [Fact]
    public void Quit()
    {
        Assert.Contains("Laser", Play("1 Q\n1 mouse0"));
        Asteroid(0);
        Assert.Contains("Game Over", Play("1\n1 Q\n1 R"));
    }
}
