// Stand-in for the Unity engine: its frame loop, input, time, screen, levels, saved preferences and
// log, with what a host needs to run the scripts (Engine, and the input it feeds for a frame).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<(double due, IEnumerator routine)> waiting = new List<(double, IEnumerator)>();
		static double now;

		// Runs a frame as Unity runs one: Awake, then Start, of what has not started; Update of each
		// enabled behaviour on an active object; then the Invokes and coroutines that are due.
		public static void Frame(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			now += Time.deltaTime;
			List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
			foreach (GameObject o in objects)
				if (o.activeInHierarchy)
					behaviours.AddRange(o.components.OfType<MonoBehaviour>());
			foreach (MonoBehaviour b in behaviours)
				if (!b.awoken && b.gameObject.activeInHierarchy)
				{
					b.awoken = true;
					b.Call("Awake");
				}
			foreach (MonoBehaviour b in behaviours)
				if (!b.started && b.gameObject.activeInHierarchy)
				{
					b.started = true;
					b.Call("Start");
				}
			foreach (MonoBehaviour b in behaviours)
				if (b.started && b.enabled && b.gameObject.activeInHierarchy)
					b.Call("Update");
			List<(double due, IEnumerator routine)> due = waiting.FindAll(w => w.due <= now + 1e-4);
			waiting.RemoveAll(due.Contains);
			foreach ((double _, IEnumerator routine) in due)
				Step(routine);
			Input.Clear();
		}

		// Unloads the scene: its behaviours are disabled, its objects destroyed, and what waits dropped.
		public static void Clear()
		{
			foreach (GameObject o in objects)
				if (o.activeInHierarchy)
					o.Disable();
			foreach (GameObject o in objects)
			{
				o.destroyed = true;
				o.components.ForEach(c => c.destroyed = true);
			}
			objects.Clear();
			waiting.Clear();
		}

		// Runs a coroutine to its next yield; WaitForSeconds counts scaled time.
		internal static void Step(IEnumerator routine)
		{
			bool more = false;
			Guard(() => more = routine.MoveNext());
			if (more)
				waiting.Add((now + (routine.Current is WaitForSeconds wait ? wait.seconds : 0), routine));
		}

		// What a script throws is logged, as Unity logs it, and the frame goes on.
		internal static void Guard(Action action)
		{
			try
			{
				action();
			}
			catch (Exception e)
			{
				if (e is TargetInvocationException)
					e = e.InnerException;
				Debug.Log(e.GetType().Name + ": " + e.Message);
			}
		}
	}

	public static class Input
	{
		// What the host feeds for the next frame; the frame clears it.
		public static bool mouseDown;
		public static string key;
		public static float vertical;
		public static Touch touch;
		public static int touchCount;
		public static Vector3 mousePosition;

		public static bool GetMouseButtonDown(int button) { return mouseDown && button == 0; }
		public static bool GetKeyDown(string name) { return name == key; }
		public static Touch GetTouch(int index) { return touch; }
		public static float GetAxis(string axisName) { return axisName == "Vertical" ? vertical : 0; }

		internal static void Clear()
		{
			mouseDown = false;
			key = null;
			vertical = 0;
			touchCount = 0;
		}
	}

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 deltaPosition;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public static class Time
	{
		public static float deltaTime, timeScale = 1;
	}

	public static class Screen
	{
		public static int width, height, sleepTimeout;
	}

	public static class Application
	{
		// The scenes of the build in their order, and the level last asked for, which the host loads.
		public static string[] levels = new string[0];
		public static string loadedLevelName, requested;
		public static int loadedLevel { get { return Array.IndexOf(levels, loadedLevelName); } }

		public static void LoadLevel(string name)
		{
			requested = name;
			Debug.Log("LoadLevel " + name);
		}

		public static void LoadLevel(int index)
		{
			LoadLevel(levels[index]);
		}
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue = 0) { return ints.GetValueOrDefault(key, defaultValue); }
		public static void SetInt(string key, int value) { ints[key] = value; }
		public static void DeleteAll() { ints.Clear(); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class WaitForSeconds
	{
		public readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
