using System.Linq;
using DOZ.Common;
using UnityEngine;
using Xunit;

public class SpawnerTests
{
	EnemySpawner spawner;

	// A fresh scene: 3 spawn points with a waypoint group each, an enemy prefab with AI, and a wave
	// of the given size, enabled at once.
	public SpawnerTests()
	{
		Application.LoadLevel("Test");
		Time.timeScale = 1;
		GameManager.isPlaying = false;
		spawner = new GameObject("Spawner").AddComponent<EnemySpawner>();
		spawner.spawnPoints = new Transform[3];
		spawner.wapoints = new WaypointGroup[3];
		for (int i = 0; i < 3; i++)
		{
			spawner.spawnPoints[i] = new GameObject("Point" + i).transform;
			spawner.spawnPoints[i].position = new Vector3(i, 0, 0);
			spawner.wapoints[i] = new GameObject("Group" + i).AddComponent<WaypointGroup>();
		}
		var prefab = new GameObject("Zombie");
		prefab.AddComponent<AI>();
		spawner.enemyPrefabs = new[] { prefab };
	}

	static AI[] Enemies() => Object.FindObjectsOfType<AI>();

	static void Run(float seconds)
	{
		for (float t = 0; t < seconds; t += 0.5f)
			Engine.Step(0.5f);
	}

	void Enable(int wave)
	{
		EnemySpawner.totalEnemies = wave;
		spawner.gameObject.SetActive(true);
	}

	[Fact]
	public void AWaveSpawnsOneEnemyEveryThreeSecondsAtThePointsInTurn()
	{
		Enable(4);
		Assert.Equal(4, GameManager.totalEnemies);
		Assert.Equal(4, GameManager.enemyCount);
		Run(2.5f);
		Assert.False(GameManager.isPlaying);
		Run(0.5f);
		Assert.True(GameManager.isPlaying);
		// The first spawn waits one frame after the wave start, then 3 s; each next one one frame and 3 s.
		for (int count = 0; count < 4; count++)
		{
			Run(3);
			Assert.Equal(count, Enemies().Length);
			Run(0.5f);
			Assert.Equal(count + 1, Enemies().Length);
		}
		Run(20);
		var enemies = Enemies();
		Assert.Equal(4, enemies.Length);
		Assert.Equal(new float[] { 0, 1, 2, 0 }, enemies.Select(e => e.transform.position.x));
		Assert.Equal(new[] { "Group0", "Group1", "Group2", "Group0" }, enemies.Select(e => e.waypointGroup.gameObject.name));
		Assert.Equal(0, EnemySpawner.totalEnemies);
	}

	[Fact]
	public void NoMoreThanFiveAreAlive()
	{
		Enable(8);
		Run(60);
		Assert.Equal(5, Enemies().Length);
		Assert.Equal(3, EnemySpawner.totalEnemies);
	}

	[Fact]
	public void NoneSpawnWhileTimeIsStopped()
	{
		Enable(4);
		Run(3);
		Time.timeScale = 0;
		Run(20);
		Assert.Empty(Enemies());
		// Nothing was started during the pause: the first spawn still takes a frame and 3 s.
		Time.timeScale = 1;
		Run(3);
		Assert.Empty(Enemies());
		Run(0.5f);
		Assert.Single(Enemies());
	}
}
