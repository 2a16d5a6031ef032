/*
 * Drives the level-complete and game-over screens from GameManager's statics and the saved coins,
 * starting each test in a fresh level. The captured Console shows which ad calls were made. The
 * level switch is checked only after a Step, because Loading.Update performs it.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ScreenTests
{
	Loading loading;
	StringWriter output = new StringWriter();

	// A level's stats, 100 coins saved before, and the level's Loading object.
	public ScreenTests()
	{
		// Loading a level clears every object and coroutine left by earlier tests, so none of them
		// get Update here.
		Application.LoadLevel("Level");
		// Finished and Over set timeScale to 0, so a test that ends paused must not affect the
		// next one.
		Time.timeScale = 1;
		GameManager.enemyKilled = 12;
		GameManager.Coins = 150;
		GameManager.headShots = 5;
		GameManager.bulletsFire = 30;
		GameManager.bulletsHit = 20;
		// The screens add the level's 150 to these 100, which gives the 250 the tests assert.
		PlayerPrefs.SetInt("Coins", 100);
		loading = new GameObject("Loading").AddComponent<Loading>();
		// Only active objects get Update, so Loading must be active for the level switch to
		// happen.
		loading.gameObject.SetActive(true);
		Console.SetOut(output);
	}

	static string[] Texts(params Text[] texts) => Array.ConvertAll(texts, t => t.text);

	[Fact]
	public void CompleteScreenShowsTheStatsSavesTheCoinsAndContinuesToTheStore()
	{
		new GameObject("Finished").AddComponent<Finished>().gameObject.SetActive(true);
		Assert.Equal(0, Time.timeScale);
		var screen = new GameObject("Complete").AddComponent<CompleteScreen>();
		screen.Kills_Text = new Text(); screen.Coins_Text = new Text(); screen.Accuracy_Text = new Text(); screen.headshot_Text = new Text();
		screen.loading = loading;
		screen.gameObject.SetActive(true);
		// 20 hits of 30 shots is 66.7%, shown rounded as "67%".
		Assert.Equal(new[] { "12", "150", "67%", "5" }, Texts(screen.Kills_Text, screen.Coins_Text, screen.Accuracy_Text, screen.headshot_Text));
		Assert.Equal(250, PlayerPrefs.GetInt("Coins"));
		Assert.Contains("banner shown", output.ToString());
		Assert.Contains("full-screen ad shown", output.ToString());
		screen.On_ContinueButtonClicked();
		Assert.Equal(1, Time.timeScale);
		Assert.Contains("banner hidden", output.ToString());
		// One step runs Loading.Update. Store loads, so the Continue button must have set
		// LevelToLoad.
		Engine.Step(0.1f);
		Assert.Equal("Store", Application.loadedLevelName);
	}

	[Fact]
	public void FailedScreenShowsTheStatsSavesTheCoinsAndGoesToTheMenu()
	{
		new GameObject("Over").AddComponent<Over>().gameObject.SetActive(true);
		Assert.Equal(0, Time.timeScale);
		var screen = new GameObject("Failed").AddComponent<FailedScreen>();
		screen.Kills_Text = new Text(); screen.Coins_Text = new Text(); screen.Accuracy_Text = new Text(); screen.headshot_Text = new Text();
		screen.loading = loading;
		screen.gameObject.SetActive(true);
		Assert.Equal(new[] { "12", "150", "67%", "5" }, Texts(screen.Kills_Text, screen.Coins_Text, screen.Accuracy_Text, screen.headshot_Text));
		Assert.Equal(250, PlayerPrefs.GetInt("Coins"));
		screen.On_MenuButtonClicked();
		Assert.Equal(1, Time.timeScale);
		Assert.Contains("banner hidden", output.ToString());
		Engine.Step(0.1f);
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void AccuracyIsZeroWithNoShotsFired()
	{
		// With no shots fired, hits over shots has a zero denominator, and the screen is expected
		// to show 0%.
		GameManager.bulletsFire = 0;
		var screen = new GameObject("Complete").AddComponent<CompleteScreen>();
		screen.Kills_Text = new Text(); screen.Coins_Text = new Text(); screen.Accuracy_Text = new Text(); screen.headshot_Text = new Text();
		screen.gameObject.SetActive(true);
		Assert.Equal("0%", screen.Accuracy_Text.text);
	}
}
