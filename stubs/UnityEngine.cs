// Stand-in for the Unity engine (and UnityEngine.UI.Text): only the members the scripts in src/
// call, plus Engine.Step, the frame loop Unity would run. It renders nothing: GUI.DrawTexture
// prints a line. New GameObjects start inactive; SetActive(true) plays their part of a scene's start.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public override string ToString() => $"({x:F1}, {y:F1}, {z:F1})";
	}

	public struct Quaternion { }

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector3 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		public override string ToString() => $"(x:{x:F2}, y:{y:F2}, width:{width:F2}, height:{height:F2})";
	}

	public static class Screen
	{
		public static int width, height;
	}

	public static class Time
	{
		public static float timeScale = 1, time;
	}

	public static class Mathf
	{
		public static float Round(float f) => (float)Math.Round(f);
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public class Object
	{
		public string name;

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			var source = original as GameObject;
			var copy = new GameObject(source.name + "(Clone)");
			foreach (var component in source.components.Skip(1))
			{
				var clone = (Component)component.MemberwiseClone();
				clone.gameObject = copy;
				copy.components.Add(clone);
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			// In this stub the clone is always activated and the original must be a GameObject.
			// Unity keeps the original's active state and also accepts a component.
			copy.SetActive(true);
			return copy as T;
		}

		public static T[] FindObjectsOfType<T>() where T : Object =>
			Engine.objects.Where(o => o.active).SelectMany(o => o.components).OfType<T>().ToArray();
	}

	public class Texture : Object { }

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { }
	}

	public static class GUI
	{
		public static void DrawTexture(Rect position, Texture image) => Console.WriteLine($"draw {image.name} at {position}");
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation;
	}

	public class MonoBehaviour : Component
	{
		public void StartCoroutine(IEnumerator routine) => Engine.Resume(routine);
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool active;
		public Transform transform => (Transform)components[0];

		public GameObject(string name)
		{
			this.name = name;
			components.Add(new Transform { gameObject = this });
			Engine.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public void SetActive(bool value)
		{
			if (active == value)
				return;
			active = value;
			// Only OnEnable and OnDisable are sent; Unity also calls Awake and Start, which this
			// stub never does.
			foreach (var component in components.ToArray())
				Engine.Send(component, value ? "OnEnable" : "OnDisable");
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public enum TouchPhase { Began, Stationary, Ended }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new Dictionary<string, int>();
		/// <summary>
		/// Values live only in memory for the run, whereas Unity saves them to disk.
		/// </summary>
		public static void SetInt(string key, int value) => ints[key] = value;
		public static int GetInt(string key) => ints.TryGetValue(key, out var value) ? value : 0;
	}

	public static class Application
	{
		public static string loadedLevelName = "";

		public static void LoadLevel(string name)
		{
			// Cleared objects get no OnDisable or OnDestroy, unlike in Unity.
			Engine.objects.Clear();
			Engine.coroutines.Clear();
			loadedLevelName = name;
			Debug.Log("loaded level " + name);
		}
	}

	/// <summary>
	/// The frame loop: time, FixedUpdate and Update on active objects, then coroutines whose wait is over.
	/// </summary>
	public static class Engine
	{
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<(IEnumerator routine, float resumeAt)> coroutines = new List<(IEnumerator, float)>();

		public static void Step(float seconds)
		{
			Time.time += seconds * Time.timeScale;
			// FixedUpdate runs once per step whatever its length. Unity runs it on a fixed
			// timestep, zero or more times a frame.
			foreach (var message in new[] { "FixedUpdate", "Update" })
				foreach (var component in objects.ToArray().Where(o => o.active).SelectMany(o => o.components.ToArray()))
					Send(component, message);
			foreach (var coroutine in coroutines.ToArray())
				if (coroutine.resumeAt <= Time.time)
				{
					coroutines.Remove(coroutine);
					Resume(coroutine.routine);
				}
		}

		internal static void Resume(IEnumerator routine)
		{
			if (routine.MoveNext())
				coroutines.Add((routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
		}

		internal static void Send(Component component, string message) =>
			component.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
	}
}

namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text;
	}
}
