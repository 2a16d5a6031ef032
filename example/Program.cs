// The start: plays Unity's part for the scripts in src/. It builds the scenes, feeds touches and runs frames.
using System;
using System.Linq;
using ControlFreak2;
using DOZ.Common;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

// The GUI controls below are built after this, so they map their rects onto a 1920x1080 screen.
Screen.width = 1920;
Screen.height = 1080;
// The size argument is ignored and only the name matters, because GUI.DrawTexture prints the
// texture's name. Each texture is recognised in the output by its name.
Texture2D Blank(string name) => new Texture2D(4, 4) { name = name };
// Prints the text of each given Text, joined by " | ", as one line.
void Show(params Text[] texts) => Console.WriteLine("texts: " + string.Join(" | ", texts.Select(t => t.text)));

Console.WriteLine("== GUI controls on 1920x1080");
// Listener implements both listener interfaces, so one instance receives the clicks of the button
// and the toggle.
var listener = new Listener();
var button = new gui_button(Blank("play"), Blank("play_pressed"), new Rect(100, 100, 200, 100), "Play", listener, true);
var toggle = new gui_toggle_button(Blank("sound_on"), Blank("sound_off"), new Rect(400, 100, 100, 100), "Sound", listener, true);
var bar = new gui_bar(Blank("health0"), Blank("health1"), Blank("health2"), Blank("health3"), Blank("health4"), Blank("health5"), new Rect(100, 600, 300, 50), "Health");
var item = new gui_item(Blank("coin"), Blank("coin_pressed"), new Rect(640, 360, 64, 64));
// Touches come bottom-up: y 880 is 200 pixels below the top of the screen.
foreach (var x in new[] { 200f, 650f })
	foreach (var phase in new[] { TouchPhase.Began, TouchPhase.Ended })
	{
		// Each pass is one frame with one touch: Began then Ended at x 200, then the same at x
		// 650. At the 1.5 horizontal scale LayoutTests expects at width 1920, x 200 falls in the
		// button's 150 to 450 and x 650 in the toggle's 600 to 750.
		CF2Input.touches = new[] { new Touch { phase = phase, position = new Vector2(x, 880) } };
		button.checkInputTouches();
		toggle.checkInputTouches();
		// Drawing follows both touch checks, so each printed texture shows the state after this
		// frame's touch.
		button.DrawTexture();
		toggle.DrawTexture();
	}
// GuiTests expects state n to draw the nth texture and states outside 0 to 5 to draw nothing, so
// this prints health3.
bar.DrawTexture(3);
Console.WriteLine("item rect: " + item.mRect);

Console.WriteLine("== Enemy wave of 4 on 3 spawn points");
var spawnerObject = new GameObject("Spawner");
var spawner = spawnerObject.AddComponent<EnemySpawner>();
// spawnPoints and wapoints are parallel arrays of the same length. SpawnerTests expects enemy n to
// use point n mod 3 and group n mod 3.
spawner.spawnPoints = new Transform[3];
spawner.wapoints = new WaypointGroup[3];
for (int i = 0; i < 3; i++)
{
	spawner.spawnPoints[i] = new GameObject("SpawnPoint" + i).transform;
	// The x values 0, 10 and 20 make the printed positions show which point each enemy came from.
	spawner.spawnPoints[i].position = new Vector3(i * 10, 0, 20);
	spawner.wapoints[i] = new GameObject("Waypoints" + i).AddComponent<WaypointGroup>();
}
var zombie = new GameObject("Zombie");
// The prefab is never activated, so FindObjectsOfType skips it and lists only the spawned copies.
zombie.AddComponent<AI>();
spawner.enemyPrefabs = new[] { zombie };
// The wave size must be set before activation, because enabling the spawner reads it into
// GameManager.totalEnemies, as SpawnerTests asserts.
EnemySpawner.totalEnemies = 4;
spawnerObject.SetActive(true);
// 200 steps of 0.1 s give 20 s of game time. At about 3 s before the first spawn and about 3.1 s
// per enemy after it, all 4 are out by roughly 15.4 s.
for (int i = 0; i < 200; i++)
	Engine.Step(0.1f);
foreach (var ai in Object.FindObjectsOfType<AI>())
	Console.WriteLine($"spawned {ai.gameObject.name} at {ai.transform.position} following {ai.waypointGroup?.gameObject.name ?? "nothing"}");

Console.WriteLine("== Level complete");
// The screens read these statics when enabled. With 20 hits of 30 shots, accuracy shows as 67%,
// the value ScreenTests asserts.
GameManager.enemyKilled = 12;
GameManager.Coins = 150;
GameManager.headShots = 5;
GameManager.bulletsFire = 30;
GameManager.bulletsHit = 20;
// The Loading object must be active for Engine.Step to call its Update, which loads the level once
// LevelToLoad is set.
var loading = new GameObject("Loading").AddComponent<Loading>();
loading.gameObject.SetActive(true);
// ScreenTests expects enabling Finished to stop time, with timeScale at 0.
new GameObject("Finished").AddComponent<Finished>().gameObject.SetActive(true);
var complete = new GameObject("CompleteScreen").AddComponent<CompleteScreen>();
complete.Kills_Text = new Text();
complete.Coins_Text = new Text();
complete.Accuracy_Text = new Text();
complete.headshot_Text = new Text();
complete.loading = loading;
complete.gameObject.SetActive(true);
Show(complete.Kills_Text, complete.Coins_Text, complete.Accuracy_Text, complete.headshot_Text);
Console.WriteLine("press Continue");
// Continue restores timeScale to 1. The next Step runs Loading.Update, which loads Store.
complete.On_ContinueButtonClicked();
Engine.Step(0.02f);
// PlayerPrefs starts empty, so GetInt gives 0. The complete screen adds GameManager.Coins to that,
// giving 150.
Console.WriteLine($"level {Application.loadedLevelName}, timeScale {Time.timeScale}, saved coins {PlayerPrefs.GetInt("Coins")}");

Console.WriteLine("== Game over");
// LoadLevel cleared every object, including the old Loading, so this scene needs a new one.
loading = new GameObject("Loading").AddComponent<Loading>();
loading.gameObject.SetActive(true);
new GameObject("Over").AddComponent<Over>().gameObject.SetActive(true);
var failed = new GameObject("FailedScreen").AddComponent<FailedScreen>();
failed.Kills_Text = new Text();
failed.Coins_Text = new Text();
failed.Accuracy_Text = new Text();
failed.headshot_Text = new Text();
failed.loading = loading;
failed.gameObject.SetActive(true);
Show(failed.Kills_Text, failed.Coins_Text, failed.Accuracy_Text, failed.headshot_Text);
Console.WriteLine("press Menu");
failed.On_MenuButtonClicked();
Engine.Step(0.02f);
// The failed screen adds another 150 to the saved coins, so this prints MainMenu, 1 and 300.
Console.WriteLine($"level {Application.loadedLevelName}, timeScale {Time.timeScale}, saved coins {PlayerPrefs.GetInt("Coins")}");

class Listener : gui_button.ButtonClickEventListner, gui_toggle_button.ButtonClickEventListner1
{
	public void onClick(string buttonName) => Console.WriteLine("clicked " + buttonName);
}
