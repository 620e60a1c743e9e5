// Stand-in for Unity's player services (prefs, time, input, screen, application, scenes, UI, event
// system): not Unity itself. PlayerPrefs are kept in memory; input comes from Host.Tap / Host.PressKey.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		static T Get<T>(string key, T defaultValue) { return values.TryGetValue(key, out object v) && v is T t ? t : defaultValue; }
		public static int GetInt(string key) { return Get(key, 0); }
		public static int GetInt(string key, int defaultValue) { return Get(key, defaultValue); }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static float GetFloat(string key) { return Get(key, 0f); }
		public static float GetFloat(string key, float defaultValue) { return Get(key, defaultValue); }
		public static void SetFloat(string key, float value) { values[key] = value; }
		public static string GetString(string key) { return Get(key, ""); }
		public static void SetString(string key, string value) { values[key] = value; }
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
		public static float time { get { return (float)Host.now; } }
	}

	public enum KeyCode { None, Escape }

	public static class Input
	{
		static KeyCode pressedKey, nextKey;
		static bool mouseDown, nextMouseDown;
		public static Vector3 mousePosition { get; private set; }

		internal static void Press(KeyCode key) { nextKey = key; }

		internal static void Press(Vector3 point)
		{
			nextMouseDown = true;
			mousePosition = point;
		}

		internal static void NextFrame()
		{
			pressedKey = nextKey;
			mouseDown = nextMouseDown;
			nextKey = KeyCode.None;
			nextMouseDown = false;
		}

		internal static void Clear()
		{
			NextFrame();
			NextFrame();
		}

		public static bool GetKeyDown(KeyCode key) { return key != KeyCode.None && pressedKey == key; }
		/// <summary>
		/// Only the left button, 0, is ever reported down; Unity also reports the right and middle
		/// buttons.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
	}

	public static class Screen
	{
		public static int width = 1920;
		public static int height = 1080;
	}

	public static class Application
	{
		public static int targetFrameRate;
		/// <summary>
		/// Unity opens the address in the system browser; this stub only writes it to the console.
		/// </summary>
		public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }
		/// <summary>
		/// Writes a line instead of closing the application, so the caller keeps running
		/// afterwards.
		/// </summary>
		public static void Quit() { Console.WriteLine("Quit"); }
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get; internal set; }
	}

	/// <summary>A load happens at the end of the frame; an async one a frame later, its progress at 0.9 meanwhile.
	/// Objects kept with DontDestroyOnLoad stay; the rest are destroyed.</summary>
	public static class SceneManager
	{
		public static Scene GetActiveScene() { return new Scene { name = Host.activeScene }; }
		public static void LoadScene(string sceneName) { Host.LoadLater(sceneName, null); }

		public static AsyncOperation LoadSceneAsync(string sceneName)
		{
			var operation = new AsyncOperation();
			Host.LoadLater(sceneName, operation);
			return operation;
		}
	}
}

namespace UnityEngine.EventSystems
{
	public class EventSystem
	{
		public static EventSystem current { get; } = new EventSystem();
		public GameObject currentSelectedGameObject { get; internal set; }
	}
}

namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public Sprite sprite;
		public float fillAmount = 1;
	}

	public class Text : Behaviour
	{
		public string text = "";
	}
}
