// Stand-in for Unity's static services (Time, Input, PlayerPrefs, Application, Random, Debug, ...)
// and the small components the scripts ask for (NavMeshAgent, GUIText, Sprite, Texture2D).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime;
		public static float time;
	}

	public enum KeyCode { Escape }

	public enum RuntimePlatform { Android }

	// Pixels, origin bottom left; the host sets the pointer and keys for each frame.
	public static class Input
	{
		public static Vector3 mousePosition;
		public static Vector3 acceleration;
		static bool held, down, up, escape;

		/// <summary>
		/// The button argument is ignored, unlike Unity: any button reports the single pointer's
		/// press.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return down; }
		public static bool GetMouseButtonUp(int button) { return up; }
		/// <summary>
		/// Unlike Unity's GetKey, which stays true while a key is held, Escape reads true only from
		/// Back until the next EndFrame, so for one frame's scripts.
		/// </summary>
		public static bool GetKey(KeyCode key) { return key == KeyCode.Escape && escape; }

		public static void Pointer(Vector2 pixel, bool pressed)
		{
			mousePosition = pixel;
			down |= pressed && !held;
			up |= !pressed && held;
			held = pressed;
		}

		public static void Back() { escape = true; }

		internal static void EndFrame() { down = up = escape = false; }
	}

	// Kept in a file: Save writes it, Engine.Boot reads it back.
	public static class PlayerPrefs
	{
		static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>();
		static string file;

		internal static void Load(string path)
		{
			file = path;
			values.Clear();
			if (!File.Exists(path))
				return;
			foreach (string[] f in File.ReadAllLines(path).Select(l => l.Split('\t')))
				values[f[0]] = f[1] == "i" ? int.Parse(f[2]) : (object)float.Parse(f[2], CultureInfo.InvariantCulture);
		}

		public static IEnumerable<KeyValuePair<string, object>> entries { get { return values; } }

		public static int GetInt(string key) { return values.TryGetValue(key, out object v) && v is int i ? i : 0; }
		public static float GetFloat(string key) { return values.TryGetValue(key, out object v) && v is float f ? f : 0; }
		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetFloat(string key, float value) { values[key] = value; }

		public static void Save()
		{
			File.WriteAllLines(file, values.Select(e => e.Key + "\t" + (e.Value is int ? "i" : "f") + "\t"
				+ ((IFormattable)e.Value).ToString(null, CultureInfo.InvariantCulture)));
		}
	}

	public static class Application
	{
		public static int targetFrameRate;
		public static RuntimePlatform platform = RuntimePlatform.Android;

		public static int loadedLevel { get { return Engine.buildOrder.IndexOf(Engine.scene); } }

		public static void LoadLevel(string name) { Engine.Load(name); }
		public static void LoadLevel(int index) { Engine.Load(Engine.buildOrder[index]); }
		public static void LoadLevelAsync(string name) { Engine.Load(name); }
		public static void Quit() { Engine.QuitApplication(); }
	}

	public static class QualitySettings
	{
		public static int vSyncCount;
	}

	public static class Random
	{
		internal static System.Random generator = new System.Random(0);

		/// <summary>
		/// NextDouble never returns 1, while Unity's Random.value can.
		/// </summary>
		public static float value { get { return (float)generator.NextDouble(); } }
		public static int Range(int min, int max) { return max <= min ? min : generator.Next(min, max); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message, Object context) { Console.WriteLine("Error: " + message); }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute { }

	// Goes straight to its destination at its speed.
	public class NavMeshAgent : Behaviour
	{
		public Vector3 destination;
		/// <summary>
		/// Never read: unlike Unity's agent, this one never turns the transform.
		/// </summary>
		public bool updateRotation = true;
		public float speed = 3.5f;

		public Vector3 steeringTarget { get { return destination; } }

		void Update()
		{
			Vector3 way = destination - transform.position;
			float step = speed * Time.deltaTime;
			transform.position = way.magnitude <= step ? destination : transform.position + way * (step / way.magnitude);
		}
	}

	public class GUIText : Behaviour { }

	public class Sprite : Object
	{
		public Rect rect;
	}

	public class Texture2D : Object
	{
		public int width, height;
	}

	public static class Social
	{
		public static GooglePlayGames.LocalUser localUser { get { return GooglePlayGames.PlayGamesPlatform.Instance.localUser; } }

		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			GooglePlayGames.PlayGamesPlatform.Instance.ReportScore(score, board, callback);
		}

		public static void ShowLeaderboardUI() { GooglePlayGames.PlayGamesPlatform.Instance.ShowLeaderboardUI(); }
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
		public Color color = new Color(1, 1, 1);
	}

	public class Image : Behaviour { }
}
