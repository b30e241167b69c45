/*
 * Main-menu script whose play button loads the Game scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenu : MonoBehaviour
{
    public void ButtonPlay()
  {
    SceneManager.LoadScene("Game");
  }
}
