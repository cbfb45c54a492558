// A plain stand-in for Unity's engine: input, screen, time, saved preferences and the application.
// The host sets Input's touches and axes, and Screen's size.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch {
		public int fingerId;
		public Vector2 position;
		public Vector2 deltaPosition;
		public TouchPhase phase;
	}

	public static class Input {
		/// <summary>This frame's touches, set by the host.</summary>
		public static Touch[] touches = new Touch[0];
		/// <summary>Axis values by name, set by the host; a button is down while its value is not 0.</summary>
		public static Dictionary<string, float> axes = new Dictionary<string, float>();

		public static int touchCount { get { return touches.Length; } }

		public static Touch GetTouch (int index) {
			return touches[index];
		}

		public static float GetAxis (string axisName) {
			float value;
			axes.TryGetValue(axisName, out value);
			return value;
		}

		public static bool GetButton (string buttonName) {
			return GetAxis(buttonName) != 0;
		}
	}

	public static class Screen {
		public static int width = 800, height = 480;
	}

	public static class Time {
		public static float deltaTime, time, timeScale = 1;
	}

	/// <summary>Kept in memory; a missing key gives 0.</summary>
	public static class PlayerPrefs {
		internal static Dictionary<string, int> prefs = new Dictionary<string, int>();

		public static int GetInt (string key) {
			int value;
			prefs.TryGetValue(key, out value);
			return value;
		}

		public static void SetInt (string key, int value) {
			prefs[key] = value;
		}
	}

	public static class Application {
		/// <summary>No browser here: the last URL asked for, kept for the host.</summary>
		public static string openedURL;
		/// <summary>Scenes are not written: the last level asked for.</summary>
		public static string loadedLevelName;

		public static void OpenURL (string url) {
			Debug.Log("OpenURL: " + url);
			openedURL = url;
		}

		public static void LoadLevel (string name) {
			loadedLevelName = name;
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine(message);
		}
	}
}
