// Stand-in for Unity's object model (Object, GameObject, Component, Behaviour, MonoBehaviour,
// Transform, Renderer, AudioSource): just what the game scripts call. Engine.cs runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		public static void Destroy(Object obj)
		{
			if (obj != null)
				Engine.destroyQueue.Add(obj);
		}

		public static Object FindObjectOfType(Type type)
		{
			Object[] found = FindObjectsOfType(type);
			return found.Length > 0 ? found[0] : null;
		}

		// Active, not destroyed objects, as an array of the asked type (the scripts cast it so).
		public static Object[] FindObjectsOfType(Type type)
		{
			List<Object> found = new List<Object>();
			foreach (GameObject go in Engine.objects)
			{
				if (!go.activeSelf || go.destroyed)
					continue;
				foreach (Component c in go.components)
					if (type.IsInstanceOfType(c) && !c.destroyed)
						found.Add(c);
			}
			Array result = Array.CreateInstance(type, found.Count);
			for (int i = 0; i < found.Count; i++)
				result.SetValue(found[i], i);
			return (Object[])result;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool live;
		public string tag = "Untagged";
		public bool activeSelf = true;
		public Transform transform;

		// A live object of the scene being built; a prototype (OT.Prototype) is made with live false.
		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool live)
		{
			this.name = name;
			this.live = live;
			transform = AddComponent<Transform>();
			if (live)
				Engine.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			return (T)AddComponent(new T());
		}

		internal Component AddComponent(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			if (live && c is MonoBehaviour mb)
			{
				Engine.Send(mb, "Awake");
				if (mb.enabled)
					Engine.Send(mb, "OnEnable");
			}
			c.Added();
			return c;
		}

		public T GetComponent<T>() where T : class
		{
			foreach (Component c in components)
				if (c is T t && !c.destroyed)
					return t;
			return null;
		}

		public T[] GetComponents<T>() where T : class
		{
			return components.Where(c => !c.destroyed).OfType<T>().ToArray();
		}

		/// <summary>
		/// Unlike Unity, this only sets the flag: no OnEnable or OnDisable is sent, and children
		/// are left as they are.
		/// </summary>
		public void SetActive(bool value) { activeSelf = value; }

		public static GameObject Find(string name)
		{
			return Engine.objects.FirstOrDefault(go => go.activeSelf && !go.destroyed && go.name == name);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.objects.Where(go => go.activeSelf && !go.destroyed && go.tag == tag).ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }

		internal virtual void Added() { }
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// A plain field here: unlike Unity, switching it sends no OnEnable or OnDisable.
		/// </summary>
		public bool enabled = true;
		internal bool started;
	}

	public class MonoBehaviour : Behaviour
	{
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine co = new Coroutine { owner = this, routine = routine };
			Engine.Step(co);
			return co;
		}

		public void Invoke(string methodName, float time)
		{
			Engine.invokes.Add(new Engine.Pending { owner = this, due = Time.time + time, method = methodName });
		}

		public static void print(object message) { Debug.Log(message); }
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal float due;
		internal int frame;
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Vector3 eulerAngles;
		public Transform parent;

		public void Rotate(float x, float y, float z)
		{
			// Unlike Unity, which turns by a rotation and reports angles from 0 to 360, each angle
			// is added and reduced modulo 360 on its own, so a -90 turn from 0 stays -90.
			eulerAngles = new Vector3((eulerAngles.x + x) % 360, (eulerAngles.y + y) % 360, (eulerAngles.z + z) % 360);
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	// Plays for its clip length (one second here), its Duration, or until stopped when looping.
	public class AudioSource : Behaviour
	{
		public float volume = 1;
		public bool loop;
		public bool isPlaying;
		internal float remaining = 1;
		internal bool timed;

		void Update()
		{
			remaining -= Engine.frameTime;
			if (isPlaying && remaining <= 0 && (!loop || timed))
				isPlaying = false;
		}
	}
}
