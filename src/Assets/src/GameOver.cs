/*
 * Game-over panel: Setup shows it, and its buttons reload the Game scene or return to MainMenu.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameOver : MonoBehaviour
{
  public void Setup()
  {
    gameObject.SetActive(true);
  }

  public void ButtonRestart()
  {
    SceneManager.LoadScene("Game");
  }

  public void ButtonQuit()
  {
    SceneManager.LoadScene("MainMenu");
  }
}
