/*
 * Reads raw axis input each frame and moves the player in FixedUpdate until PlayerDetect's
 * GameOver event stops it.
 */
using UnityEngine;

public class PlayerMovement : MonoBehaviour
{

  private float x = 0F , y= 0F;
  private bool alive;

  void Start()
  {
    alive = true;
    GetComponent<PlayerDetect>().GameOver += StopMoving;
  }

  void Update()
  {    
    

    x = Input.GetAxisRaw("Horizontal");
    y = Input.GetAxisRaw("Vertical");
  }

  private void StopMoving(object sender , System.EventArgs e)
  {
    alive = false;
  }

  void FixedUpdate()
  {
    if(alive)
    {

      // Dead zone of 0.1; full input moves 1/7 unit horizontally and 1/10 vertically per physics
      // step.
      if(x > 0.1F || x < -0.1F)
      {
        transform.position = transform.position + new Vector3(x / 7F , 0, 0);
      }
      if(y > 0.1F || y < -0.1F)
      {
        transform.position = transform.position + new Vector3(0, y / 10F , 0);
      }
    }
  }

}
