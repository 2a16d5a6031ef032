/*
 * Spawns enemies one at a time at spawn points taken in turn, and gives each spawned AI the
 * waypoint group at the same index. OnEnable starts reset, which copies the static totalEnemies
 * into GameManager, holds spawning for three seconds and then sets GameManager.isPlaying. After
 * that, FixedUpdate calls Spawn on every physics step. When nothing is pending, fewer than five
 * enemies are counted as current and time runs, Spawn sets wait and starts delay. After yieldTime
 * seconds, delay instantiates the enemy, updates the counts and clears wait.
 */
using UnityEngine;
using System.Collections;
using DOZ.Common;

public class EnemySpawner : MonoBehaviour
{
    public Transform[] spawnPoints;
    public GameObject[] enemyPrefabs;
    public WaypointGroup[] wapoints;
    int yieldTime = 3;
      int enemiesToSpawnAtTheSameTime = 1; 
    AI AIComponent;
    bool wait;
    public static int totalEnemies = 0;
    public static int currentEnemys;
    public GameObject waveGuiObj;
    GameObject waveGuiObjInstance;
    int spawnIndex;
    void Start()
	{
	}

	void OnEnable()
	{
		StartCoroutine (reset ());
	}

	void FixedUpdate()
	{
		Spawn ();
	}
    void Spawn()
    {
        // wait stops a second delay from starting while one is still pending, and a timeScale of 0
        // stops new spawns.
        if (wait || currentEnemys >= 5 || Time.timeScale <= 0)
            return;
        if (totalEnemies > 0)
        {
            wait = true;
            StartCoroutine (delay ());
        }
    } 
    IEnumerator delay()
    {
		yield return new WaitForSeconds (yieldTime);
        // Spawn maximum of enemiesToSpawnAtTheSameTime of enemies               
        for (int i = 0; i < enemiesToSpawnAtTheSameTime; i++)
        {
            
			Debug.Log("Rand"+spawnIndex);
            // The prefab is picked by the loop index, not by spawnIndex, so with
            // enemiesToSpawnAtTheSameTime at 1 every spawn uses enemyPrefabs[0].
            GameObject enemy = enemyPrefabs[i];
            Transform spawnPoint = spawnPoints[spawnIndex];
            enemy = Instantiate(enemy, spawnPoint.position, spawnPoint.rotation);
            AIComponent = enemy.transform.GetComponent<AI>();
            AIComponent.waypointGroup = wapoints[spawnIndex];
        }
        // The counts change once per batch, not once per enemy created in the loop.
        currentEnemys++;
        totalEnemies--;
        wait = false;
		// spawnIndex steps through spawn points and waypoint groups together: with 3 points it goes
		// 0,1,2,0. wapoints needs at least as many entries as spawnPoints.
		spawnIndex++;
		if (spawnIndex >= spawnPoints.Length) {			
			spawnIndex = 0;
		}
    }
    IEnumerator reset()
    {
        GameManager.totalEnemies = totalEnemies;
        GameManager.enemyCount = totalEnemies;
        currentEnemys = 0;
        // wait stays true through the three-second start delay, so Spawn does nothing until reset
        // finishes.
        wait = true;
        yield return new WaitForSeconds(3f);
        spawnIndex = 0;
        
        GameManager.isPlaying = true;
        wait = false;
    }
}
