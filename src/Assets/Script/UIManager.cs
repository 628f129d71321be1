/*
 * Holds the score, the saved high score and the game's time scale. Each frame it shows the score
 * and saves a new high score through PlayerPrefs. Its public methods stop or restart time, toggle
 * the pause and game-over panels, and load scenes by build index relative to the current one.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class UIManager : MonoBehaviour
{
    public Text Score;
    public Text HighScore;
    public int ScoreCount = 0;
    public int Highscore;
    public GameObject Gameover;
    public GameObject Pausegame;
    public GameObject ConitInstruc;


    // Start is called before the first frame update
    void Start()
    {
        Gameover.SetActive(false);
        Pausegame.SetActive(false);
        HighScore.text = "HighScore :" + PlayerPrefs.GetInt("HighScore", 0).ToString();
        // Time starts frozen; Continuegame sets the scale to 1 to begin play.
        Time.timeScale = 0;
    }

    // Update is called once per frame
    void Update()
    {
        Score.text = "Score :" + ScoreCount.ToString();
        // A score above the stored value is saved in that same frame, so the record persists even
        // if the run never reaches GameOver.
        if(ScoreCount > PlayerPrefs.GetInt("HighScore", 0))
        {
            Highscore = ScoreCount;
            PlayerPrefs.SetInt("HighScore", Highscore);
            HighScore.text = "HighScore : " + Highscore;
        }
    }
    public void GameOver()
    {
        Gameover.SetActive(true);
        Time.timeScale = 0;
        Debug.Log("Game Over");
    }
    public void Restart()
    {
        Time.timeScale = 1;
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }
    public void MainMenu()
    {
        Time.timeScale = 1;
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex - 1);
    }
    public void PlayGame()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }
    public void QuitGame()
    {
        Debug.Log("Game has Quit");
        Application.Quit();
    }
    public void PauseGame()
    {
        Time.timeScale = 0;
        Pausegame.SetActive(true);
    }
    public void ResumeGame()
    {
        Time.timeScale = 1;
        Pausegame.SetActive(false);
    }
    public void Continuegame()
    {
        Time.timeScale = 1;
        ConitInstruc.SetActive(false); 
    }
}
