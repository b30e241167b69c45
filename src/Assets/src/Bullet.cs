/*
 * Projectile pushed left once at start, destroyed after two seconds or on touching the player or
 * another bullet.
 */
using UnityEngine;

public class Bullet : MonoBehaviour
{
  private Rigidbody2D rb2D;

  void Start()
  {
    rb2D = gameObject.GetComponent<Rigidbody2D>();
    Launch();
  }

  void Launch()
  {
    Destroy(gameObject, 2);
    // One impulse, so the resulting speed depends on the body's mass.
    rb2D.AddForce(new Vector2(-12 , 0), ForceMode2D.Impulse);
  }

  void OnTriggerEnter2D(Collider2D collision)
  {
    if(collision.gameObject.tag == "Player")
    {
      Destroy(gameObject, 0.05F);
    }
    if(collision.gameObject.tag == "Bullet")
    {
      Destroy(gameObject);
    }
  }
}
