/*
 * Adds 5 points per physics step while alive; after PlayerDetect's GameOver, shows the final score
 * and opens the game-over panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class Score : MonoBehaviour
{
  public GameOver GameOver;
  public Text scoreText;
  public Text finalscoreText;
  private bool alive;
  private int score = 0;
  void Start()
  {
    scoreText.text = score.ToString();
    finalscoreText.text = score.ToString();
    alive = true;
    GetComponent<PlayerDetect>().GameOver += StopCounting;

  }

  private void StopCounting(object sender , System.EventArgs e)
  {
    alive = false;
  }

  void FixedUpdate()
  {
    if(alive)
    {
      
      // Shown before adding, so the text lags the score by one step.
      scoreText.text = score.ToString();
      score += 5;
    }
    if(!alive)
    {
      finalscoreText.text = "SCORE:"+score.ToString();
      scoreText.text = "";
      GameOver.Setup();

    }
  }
}
