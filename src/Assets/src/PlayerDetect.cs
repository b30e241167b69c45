/*
 * Tracks three hit points lost to bullet triggers, plays a sound per hit while hp remains, copies
 * hp into Health, and signals death.
 */
using UnityEngine;

public class PlayerDetect : MonoBehaviour
{
  private int hp = 3; 
  private AudioSource boomSound;
  public event System.EventHandler GameOver;
  public Animator animator;
  void Start()
  {
    boomSound = GetComponent<AudioSource>();
  }

  void OnTriggerEnter2D(Collider2D collision)
  {
    if(collision.gameObject.tag == "Bullet")
    {
      if(hp > 0)
        {
          boomSound.Play();
        }
      hp--;

    }
  } 
  void Update()
  {
    GetComponent<Health>().health = hp;
    if(hp <= 0)
    {
      animator.SetBool("Alive", false);
      // Raised every frame while hp is zero or below, not once.
      GameOver?.Invoke(this, System.EventArgs.Empty);
    }
  }
}
