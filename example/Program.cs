// Does the Unity player's part: builds the scenes and plays them from typed commands.
using System.Linq;
using static System.Console;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Registers two scene builders, loads the main menu, then reads commands from standard input until
// it ends. The words "play", "restart" and "quit" press the matching button if that component is
// live, and a line of three words sets both input axes and runs that many simulation steps. After
// every line it prints either the menu prompt or one status line for the game. Both scenes fill
// the one static component list in Object, which Find searches.
SceneManager.scenes["MainMenu"] = () => new GameObject().Add<MainMenu>();
SceneManager.scenes["Game"] = () =>
{
  new GameObject().Add<ConstantMovement>();
  var panel = new GameObject();
  // Starting inactive keeps GameOver out of Live, so Find<GameOver> gives null and no GAME OVER
  // text is printed until the panel is activated.
  panel.SetActive(false);
  var player = new GameObject { tag = "Player", position = new Vector3(-6, 0, 0) };
  player.Add<Collider2D>();
  player.Add<AudioSource>();
  player.Add<PlayerDetect>().animator = player.Add<Animator>();
  var health = player.Add<Health>();
  health.numOfHearts = 3;
  var full = health.fullHeart = new Sprite();
  health.emptyHeart = new Sprite();
  health.hearts = new[] { new Image { sprite = full }, new Image { sprite = full }, new Image { sprite = full } };
  player.Add<PlayerMovement>();
  var score = player.Add<Score>();
  score.GameOver = panel.Add<GameOver>();
  score.scoreText = new Text { text = "0" };
  score.finalscoreText = new Text();
  var bullet = new GameObject { tag = "Bullet" };
  // The bullet is an inactive template, so Step skips it and the status line does not count it
  // among the bullets.
  bullet.SetActive(false);
  bullet.Add<Collider2D>();
  bullet.Add<Rigidbody2D>();
  bullet.Add<Bullet>();
  new GameObject().Add<Spawn>().ItemPrefab = bullet;
};
SceneManager.LoadScene("MainMenu");
for (string line; (line = ReadLine()) != null;)
{
  var words = line.Split(' ');
  if (line == "play")
  {
    Find<MainMenu>()?.ButtonPlay();
  }
  else if (line == "restart")
  {
    Find<GameOver>()?.ButtonRestart();
  }
  else if (line == "quit")
  {
    Find<GameOver>()?.ButtonQuit();
  }
  else if (words.Length == 3)
  {
    Input.horizontal = float.Parse(words[0]);
    Input.vertical = float.Parse(words[1]);
    // A count of zero or less runs no step, but the status line is still printed. A word that is
    // not a number makes Parse throw.
    for (int i = int.Parse(words[2]); i > 0; i--)
    {
      Object.Step();
    }
  }
  var score = Find<Score>();
  var health = Find<Health>();
  // Score exists only in the Game scene, so its absence means the menu is loaded.
  if (score == null)
  {
    WriteLine("MainMenu: play");
    continue;
  }
  var p = score.transform.position;
  // Disabled hearts are left out; enabled ones show full or empty by comparing sprite references.
  var hearts = health.hearts.Where(h => h.enabled).Select(h => h.sprite == health.fullHeart ? "♥" : "♡");
  var over = Find<GameOver>() == null ? "" : $" | GAME OVER {score.finalscoreText.text}: restart, quit";
  WriteLine($"Game: player ({p.x:F2}, {p.y:F2}), hearts {string.Concat(hearts)}, score {score.scoreText.text}, "
    + $"bullets {Object.Live().OfType<Bullet>().Count()}, background {Find<ConstantMovement>().transform.position.x:F1}{over}");
}

// Gives the first active component of type T in scene order, or null when there is none.
static T Find<T>() => Object.Live().OfType<T>().FirstOrDefault();
