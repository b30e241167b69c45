/*
 * Each frame, clamps health to numOfHearts and updates the heart images: full below health, empty
 * above, hidden past numOfHearts.
 */
using UnityEngine;
using UnityEngine.UI;

public class Health : MonoBehaviour
{
  public int health;
  public int numOfHearts;

  public Image[] hearts;
  public Sprite fullHeart;
  public Sprite emptyHeart;

  // Update is called once per frame
  void Update()
  {

    if (health > numOfHearts)
    {
      health = numOfHearts;
    }


    for (int i = 0; i < hearts.Length; i++)
    {

      // With health 2 and three hearts, slots 0 and 1 are full and slot 2 is empty.
      if (i < health)
      {
        hearts[i].sprite = fullHeart;
      }

      else
      {
        hearts[i].sprite = emptyHeart;
      }

      if (i < numOfHearts)
      {
        hearts[i].enabled = true;
      }
      else
      {
        hearts[i].enabled = false;
      }
    }
  }
}
