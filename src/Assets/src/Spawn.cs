/*
 * Spawns ItemPrefab at x 8 each second after a five-second delay.
 */
using UnityEngine;

public class Spawn : MonoBehaviour
{
  public GameObject ItemPrefab;
  private float SpawnTime = 1F;
  private float FirstSpawnTime = 5F;

  void Start()
  {
    InvokeRepeating("SpawnObjectRandom", FirstSpawnTime, SpawnTime);
  }

  void SpawnObjectRandom()
  {
    // The integer Range overload excludes 3, so y is a whole number from -3 to 2.
    float y = Random.Range(-3, 3);
    Vector3 spawnPosition = new Vector3(8 , y , 0F);
    Instantiate(ItemPrefab, spawnPosition, Quaternion.identity);
  }
}
