// Stand-in for the Unity player loop: the host (example/) registers its scene builders here, boots
// and calls Frame. A frame sends the mouse messages, Start, FixedUpdate (while time runs), Update,
// then due coroutines and Invokes, tweens, and last the destroys and any scene load.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float frameTime = 1f / 30;
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		public static readonly List<string> buildOrder = new List<string>();
		public static string scene;
		public static bool quit;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<Pending> invokes = new List<Pending>();
		internal static int frameCount;
		static string pendingScene;
		static GameObject hover, pressed;
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		internal class Pending
		{
			public MonoBehaviour owner;
			public float due;
			public string method;
		}

		// Starts afresh: no objects, time running, Random seeded, PlayerPrefs read from prefsFile.
		public static void Boot(int seed, string prefsFile)
		{
			Unload();
			Random.generator = new System.Random(seed);
			PlayerPrefs.Load(prefsFile);
			Time.timeScale = 1;
			Time.time = 0;
			quit = false;
			Input.Pointer(Vector2.zero, false);
			Input.EndFrame();
			Input.acceleration = Vector3.zero;
			GooglePlayGames.PlayGamesPlatform.Instance = new GooglePlayGames.PlayGamesPlatform();
			UnityEngine.Advertisements.Advertisement.initialized = false;
			AppLovin.preloaded = false;
		}

		public static void LoadNow(string name)
		{
			Unload();
			scene = name;
			scenes[name]();
		}

		internal static void Load(string name) { pendingScene = name; }

		static void Unload()
		{
			foreach (GameObject go in objects)
				go.destroyed = true;
			objects.Clear();
			destroyQueue.Clear();
			coroutines.Clear();
			invokes.Clear();
			OTTween.active.Clear();
			OT.Reset();
			hover = pressed = null;
			pendingScene = null;
		}

		public static void Frame()
		{
			frameCount++;
			// Unlike Unity, where deltaTime is measured, every frame here lasts exactly frameTime
			// (1/30 s) times timeScale.
			Time.deltaTime = frameTime * Time.timeScale;
			Time.time += Time.deltaTime;
			MouseMessages();
			for (List<Behaviour> fresh = Behaviours(false); fresh.Count > 0; fresh = Behaviours(false))
				foreach (Behaviour mb in fresh)
				{
					mb.started = true;
					Send(mb, "Start");
				}
			// Unlike Unity, which runs FixedUpdate on its own fixed step, several times or not at
			// all in a frame, this stub sends it once a frame and only while timeScale is above
			// zero.
			if (Time.timeScale > 0)
				foreach (Behaviour mb in Behaviours(true))
					Send(mb, "FixedUpdate");
			foreach (Behaviour mb in Behaviours(true))
				Send(mb, "Update");
			foreach (Coroutine co in coroutines.ToList())
				if (co.due <= Time.time && co.frame < frameCount)
					Step(co);
			foreach (Pending p in invokes.ToList())
				if (p.due <= Time.time)
				{
					invokes.Remove(p);
					if (Alive(p.owner))
						Send(p.owner, p.method);
				}
			OTTween.Advance();
			foreach (Object o in destroyQueue.ToList())
			{
				o.destroyed = true;
				if (o is GameObject go)
					objects.Remove(go);
				else if (o is Component c)
					c.gameObject.components.Remove(c);
			}
			destroyQueue.Clear();
			Input.EndFrame();
			if (pendingScene != null)
				LoadNow(pendingScene);
		}

		static bool Alive(Component c)
		{
			return !c.destroyed && !c.gameObject.destroyed && c.gameObject.activeSelf;
		}

		static List<Behaviour> Behaviours(bool started)
		{
			return objects.Where(go => go.activeSelf && !go.destroyed)
				.SelectMany(go => go.components.OfType<Behaviour>())
				.Where(mb => mb.enabled && mb.started == started).ToList();
		}

		internal static void Step(Coroutine co)
		{
			coroutines.Remove(co);
			if (!Alive(co.owner) || !co.routine.MoveNext())
				return;
			WaitForSeconds wait = co.routine.Current as WaitForSeconds;
			co.due = Time.time + (wait != null ? wait.seconds : 0);
			co.frame = frameCount;
			coroutines.Add(co);
		}

		// Calls a message method (public or not, declared on the type or a base) if there is one.
		internal static void Send(Component target, string method)
		{
			if (!Alive(target) || (target is Behaviour b && !b.enabled && method != "Awake"))
				return;
			MethodInfo m = Find(target.GetType(), method);
			if (m == null)
				return;
			try
			{
				// If the method returns IEnumerator, as a Start written as a coroutine does, the
				// enumerator is dropped, so none of its body runs; Unity would run it as a
				// coroutine.
				m.Invoke(target, null);
			}
			catch (TargetInvocationException e)
			{
				Debug.Log("Exception in " + target.GetType().Name + "." + method + ": " + e.InnerException.Message);
			}
		}

		static MethodInfo Find(Type type, string method)
		{
			if (methods.TryGetValue((type, method), out MethodInfo found))
				return found;
			for (Type t = type; t != null && found == null; t = t.BaseType)
				found = t.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
			return methods[(type, method)] = found;
		}

		static readonly string[] mouseMessages = { "OnMouseDown", "OnMouseUp", "OnMouseOver", "OnMouseExit" };

		// The nearest sprite under the pointer with a mouse handler gets the mouse messages.
		static void MouseMessages()
		{
			GameObject over = objects.Where(go => go.activeSelf && !go.destroyed && go.GetComponent<OTSprite>() != null
					&& OT.Inside(go.GetComponent<OTSprite>())
					&& go.components.Any(c => mouseMessages.Any(m => Find(c.GetType(), m) != null)))
				.OrderBy(go => go.transform.position.z).FirstOrDefault();
			if (hover != null && hover != over)
				SendAll(hover, "OnMouseExit");
			hover = over;
			if (over != null && Input.GetMouseButtonDown(0))
			{
				pressed = over;
				SendAll(over, "OnMouseDown");
			}
			if (over != null)
				SendAll(over, "OnMouseOver");
			if (pressed != null && Input.GetMouseButtonUp(0))
			{
				SendAll(pressed, "OnMouseUp");
				pressed = null;
			}
		}

		static void SendAll(GameObject go, string method)
		{
			foreach (Component c in go.components.ToList())
				Send(c, method);
		}

		internal static void QuitApplication()
		{
			foreach (GameObject go in objects.ToList())
				SendAll(go, "OnApplicationQuit");
			quit = true;
		}
	}
}
