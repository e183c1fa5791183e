/*
 * Keeps two players' scores and a countdown timer, and shows them each frame in three UI Text
 * components looked up by tag in Start. When the countdown reaches zero, it loads the "Start_Menu"
 * scene. Other scripts add points through AddScoreFor with player 1 or 2.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameController : MonoBehaviour
{
    private int score1;
    private int score2;

    private GameObject gameTimer;
    private GameObject scoreP1;
    private GameObject scoreP2;

    private Text gameTimerText;
    private Text scoreP1Text;
    private Text scoreP2Text;

    public float timer = 200f;
    // Start is called before the first frame update
    void Start()
    {
        score1 = 0;
        score2 = 0;

        // Each tagged object must exist when Start runs, because the Text lookups below read from
        // it.
        gameTimer = GameObject.FindWithTag("Timer");
        scoreP1 = GameObject.FindWithTag("Score_P1");
        scoreP2 = GameObject.FindWithTag("Score_P2");

        gameTimerText = gameTimer.GetComponent<Text>();
        scoreP1Text = scoreP1.GetComponent<Text>();
        scoreP2Text = scoreP2.GetComponent<Text>();



    }

    private void Update()
    {
        timer -= Time.deltaTime;
        Debug.Log(timer);
        if(timer <= 0.0f)
        {
            gameOver(); 
        }
        // The cast truncates, so 3.7 seconds left shows as 3.
        gameTimerText.text = string.Empty + (int)timer;
        scoreP1Text.text = string.Empty + score1;
        scoreP2Text.text = string.Empty + score2;
        
    }

    void gameOver()
    {
        Application.LoadLevel("Start_Menu");
    }
    public void AddScoreFor(int player)
    {
        if (player == 1)
        {
            score1++;
        }
        else if (player == 2)
        {

            score2++;
        }
    }

    /// <summary>
    /// Any value other than 1 returns the second player's score.
    /// </summary>
    public int getScore(int player)
    {
        if (player == 1)
        {
            return score1;
        }

        return score2;

    }

    public void printScore()
    {
        Debug.Log("Player1 " + score1 + " : " + score2 + " Player2");
    }
}
