/*
 * Every spawntime seconds, starting after one interval, clones Enemy at a randomly picked spawn
 * point's position and rotation.
 */
using UnityEngine;

public class Enemyspawner : MonoBehaviour {
	public GameObject Enemy;
	public Transform[] spawnPoints;
	public float spawntime = 3f;
	void Spawn()
	{
		// Integer Range excludes its maximum, so the index stays within spawnPoints.
		int spawnPointIndex = Random.Range (0, spawnPoints.Length);
		Instantiate (Enemy, spawnPoints [spawnPointIndex].position, spawnPoints [spawnPointIndex].rotation);
	}
	void Start()
	{
		InvokeRepeating ("Spawn", spawntime, spawntime);
	}
}
