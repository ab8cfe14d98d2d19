/*
 * Holds the score and the gameOver flag that the other scripts poll, and after game over lets R
 * reload scene 0 or Q quit. The static music flag survives scene reloads, so the GameMusic object
 * kept alive by DontDestroyOnLoad is not started again.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameController : MonoBehaviour
{
    public Text scoreText;
    public Text gameOverText;
    public Text restartText;
    public Text quitText;
    private int score;
    public bool gameOver;
    private static bool isGameMusicPlaying;
    
    void Start()
    {
        if (!isGameMusicPlaying)
        {
            GameObject.Find("GameMusic").GetComponent<AudioSource>().Play();
            isGameMusicPlaying = true;
        }
        gameOver = false;
        scoreText.text = "Score: " + score.ToString();
    }

    void Update()
    {
        if (gameOver)
        {
            if (Input.GetKeyDown(KeyCode.R))
            {
                DontDestroyOnLoad(GameObject.Find("GameMusic"));
                SceneManager.LoadScene(0);
            }

            if (Input.GetKeyDown(KeyCode.Q))
            {
                Application.Quit();
            }
        }
    }

    public void UpdateScore()
    {
        // Each laser hit adds 10, and a reloaded scene starts again from 0 with a fresh instance.
        score += 10;
        scoreText.text = "Score: " + score.ToString();
    }

    public void MakeTextsVisible()
    {
        gameOverText.gameObject.SetActive(true);
        restartText.gameObject.SetActive(true);
        quitText.gameObject.SetActive(true);
    }
}
