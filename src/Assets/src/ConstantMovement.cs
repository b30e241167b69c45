/*
 * Scrolls the object left 0.1 units per physics step, then Update snaps it back to the origin past
 * -40.
 */
using UnityEngine;

public class ConstantMovement : MonoBehaviour
{

  private float x = 0;
  void FixedUpdate()
  {
    if(x > -40)
    {
      transform.position = new Vector3(x , 0, 0);
      x -= 0.1F;
    }
}

    void Update()
    {
    if(x < -40)
    {
      transform.position = new Vector3(0 , 0, 0);
      x = 0;
    }
  }
}
