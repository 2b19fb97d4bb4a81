/*
 * Spawns copies of asteroid at random points from spawnpos on six repeating timers, each drawing
 * from its own slice of the array.
 */
using UnityEngine;

public class Meteor_Spawn_S12 : MonoBehaviour {

	public Transform[] spawnpos;
	public GameObject asteroid;
	public float SpawnRate;
	// Use this for initialization
	void Start () {
		// All six timers fire immediately; the third and sixth then repeat twice as often, every
		// SpawnRate * 0.5 seconds.
		InvokeRepeating ("Spawning1", 0f, SpawnRate);
		InvokeRepeating ("Spawning2", 0f, SpawnRate);
		InvokeRepeating ("Spawning3", 0f, SpawnRate * 0.5f);
		InvokeRepeating ("Spawning4", 0f, SpawnRate);
		InvokeRepeating ("Spawning5", 0f, SpawnRate);
		InvokeRepeating ("Spawning6", 0f, SpawnRate * 0.5f);
	}
	
	void Spawning1 () {
		// Slot ranges are 0–2, 3–5, 6–11, 12–14, 15–17 and 18–21, so spawnpos needs at least 22
		// entries.
		int sPos = Random.Range (0, 3);
		Instantiate (asteroid, spawnpos [sPos].position, Quaternion.identity);
	}

	void Spawning2 () {
		// The upper bound is exclusive, so this picks slot 3, 4 or 5.
		int sPos = Random.Range (3, 6);
		Instantiate (asteroid, spawnpos [sPos].position, Quaternion.identity);
	}

	void Spawning3 () {
		int sPos = Random.Range (6, 12);
		Instantiate (asteroid, spawnpos [sPos].position, Quaternion.identity);
	}

	void Spawning4 () {
		int sPos = Random.Range (12, 15);
		Instantiate (asteroid, spawnpos [sPos].position, Quaternion.identity);
	}

	void Spawning5 () {
		int sPos = Random.Range (15, 18);
		Instantiate (asteroid, spawnpos [sPos].position, Quaternion.identity);
	}

	void Spawning6 () {
		int sPos = Random.Range (18, 22);
		Instantiate (asteroid, spawnpos [sPos].position, Quaternion.identity);
	}
}
