// Stand-in for the Orthello 2D framework: the view, prototypes and their copies, sprite input,
// sprites, sounds, tweens and the sprite-sheet animator, as far as the game scripts use them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class OT
{
	public static readonly OTView view = new OTView();
	static readonly Dictionary<string, GameObject> prototypes = new Dictionary<string, GameObject>();

	internal static void Reset()
	{
		prototypes.Clear();
		view.position = Vector2.zero;
	}

	// A prototype of the scene being built: a sprite that is not live, copied by CreateSprite.
	public static GameObject Prototype(string name)
	{
		GameObject go = new GameObject(name, false);
		go.AddComponent<OTSprite>();
		prototypes[name] = go;
		return go;
	}

	public static OTSprite CreateSprite(string name) { return CreateObject(name).GetComponent<OTSprite>(); }

	public static OTSprite CreateSpriteAt(string name, Vector2 position)
	{
		OTSprite sprite = CreateSprite(name);
		sprite.position = position;
		return sprite;
	}

	// Copies the prototype as Unity's Instantiate does (public and serialized fields), named in lower case.
	public static GameObject CreateObject(string name)
	{
		if (!prototypes.TryGetValue(name, out GameObject proto))
			return null;
		GameObject go = new GameObject(name.ToLower(), false);
		go.tag = proto.tag;
		go.activeSelf = proto.activeSelf;
		CopyFields(proto.transform, go.transform);
		foreach (Component c in proto.components.Where(c => !(c is Transform)))
		{
			Component copy = c is Renderer && go.GetComponent<Renderer>() != null ? go.GetComponent<Renderer>() : (Component)Activator.CreateInstance(c.GetType());
			CopyFields(c, copy);
			if (copy.gameObject == null)
				go.AddComponent(copy);
		}
		go.live = true;
		Engine.objects.Add(go);
		foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToList())
		{
			Engine.Send(mb, "Awake");
			Engine.Send(mb, "OnEnable");
		}
		return go;
	}

	static void CopyFields(Component from, Component to)
	{
		for (Type t = from.GetType(); t != typeof(Component); t = t.BaseType)
			foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				if (f.IsPublic || f.IsDefined(typeof(SerializeField)))
					f.SetValue(to, f.GetValue(from));
	}

	public static void DestroyObject(GameObject o) { UnityEngine.Object.Destroy(o); }

	public static bool Touched(OTSprite sprite) { return Clicked(sprite); }

	public static bool Clicked(OTSprite sprite)
	{
		return Input.GetMouseButtonDown(0) && sprite.registerInput && Over(sprite);
	}

	public static bool Over(OTSprite sprite)
	{
		return !sprite.destroyed && sprite.gameObject.live && !sprite.gameObject.destroyed && Inside(sprite);
	}

	internal static bool Inside(OTSprite sprite)
	{
		Vector2 p = view.mouseWorldPosition, pos = sprite.position, size = sprite.size;
		return Math.Abs(p.x - pos.x) <= Math.Abs(size.x) / 2 && Math.Abs(p.y - pos.y) <= Math.Abs(size.y) / 2;
	}
}

// The camera: a 1280 x 720 window centred on position.
public class OTView
{
	public Vector2 position;

	/// <summary>
	/// Fixed at 1280 x 720 around position; zoom and screen size, which shape Orthello's view, play
	/// no part in this stub.
	/// </summary>
	public Rect worldRect { get { return new Rect(position.x - 640, position.y - 360, 1280, 720); } }

	public Vector2 mouseWorldPosition
	{
		get { return new Vector2(Input.mousePosition.x - 640 + position.x, Input.mousePosition.y - 360 + position.y); }
	}
}

// position is the transform's x and y, size its scale, depth its z.
public class OTSprite : MonoBehaviour
{
	public float alpha = 1;
	public Color tintColor = new Color(1, 1, 1);
	public bool registerInput = true;

	public Vector2 position
	{
		get { return transform.position; }
		set { transform.position = new Vector3(value.x, value.y, transform.position.z); }
	}

	public Vector2 size
	{
		get { return transform.localScale; }
		set { transform.localScale = new Vector3(value.x, value.y, transform.localScale.z); }
	}

	public int depth
	{
		get { return (int)transform.position.z; }
		set { transform.position = new Vector3(transform.position.x, transform.position.y, value); }
	}

	public float rotation
	{
		get { return transform.eulerAngles.z; }
		set { transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, value); }
	}

	public bool clicked { get { return OT.Clicked(this); } }

	public void RotateTowards(Vector2 target)
	{
		rotation = (float)(Math.Atan2(target.y - position.y, target.x - position.x) * 180 / Math.PI);
	}

	internal override void Added()
	{
		if (gameObject.GetComponent<Renderer>() == null)
			gameObject.AddComponent<Renderer>();
	}
}

// Plays when made, as an object named "Orthello sound NAME" with an AudioSource.
public class OTSound
{
	readonly AudioSource source;

	public OTSound(string name)
	{
		source = new GameObject("Orthello sound " + name).AddComponent<AudioSource>();
		source.isPlaying = true;
	}

	public OTSound Play()
	{
		source.isPlaying = true;
		return this;
	}

	public void Stop() { source.isPlaying = false; }
	public void Idle() { source.isPlaying = false; }

	public OTSound Loop()
	{
		source.loop = true;
		return this;
	}

	public OTSound Duration(float seconds)
	{
		source.remaining = seconds;
		source.timed = true;
		return this;
	}

	public OTSound Volume(float volume)
	{
		source.volume = volume;
		return this;
	}
}

public class OTEasing
{
	internal Func<float, float> ease;

	public static readonly OTEasing SineOut = new OTEasing { ease = t => (float)Math.Sin(t * Math.PI / 2) };
}

// Moves the named members of its target from their values now to the given ones, in scaled time.
public class OTTween
{
	public delegate void TweenDelegate(OTTween tween);
	public TweenDelegate onTweenFinish;
	internal static readonly List<OTTween> active = new List<OTTween>();
	readonly object target;
	readonly float duration;
	readonly OTEasing easing;
	readonly List<(Action<object> set, object from, object to)> members = new List<(Action<object>, object, object)>();
	float time;

	public OTTween(object target, float duration, OTEasing easing)
	{
		this.target = target;
		this.duration = duration;
		this.easing = easing;
		active.Add(this);
	}

	public OTTween Tween(string name, object to)
	{
		PropertyInfo property = target.GetType().GetProperty(name);
		FieldInfo field = target.GetType().GetField(name);
		if (property != null)
			members.Add((v => property.SetValue(target, v), property.GetValue(target), to));
		else
			members.Add((v => field.SetValue(target, v), field.GetValue(target), to));
		return this;
	}

	internal static void Advance()
	{
		foreach (OTTween tween in active.ToList())
		{
			tween.time += Time.deltaTime;
			float k = tween.easing.ease(Math.Min(1, tween.time / tween.duration));
			foreach (var m in tween.members)
				m.set(m.from is Vector2 a
					? a + ((Vector2)m.to - a) * k
					: (object)((float)m.from + (Convert.ToSingle(m.to) - (float)m.from) * k));
			if (tween.time >= tween.duration)
			{
				active.Remove(tween);
				if (tween.onTweenFinish != null)
					tween.onTweenFinish(tween);
			}
		}
	}
}

/// <summary>
/// Empty here, while Orthello's OTAnimation holds the frame sets an animated sprite plays.
/// </summary>
public class OTAnimation : MonoBehaviour { }

// The sprite-sheet animator: which row and column of the sheet show, and how many cells play.
public class AnimatedTextureExtendedUV : MonoBehaviour
{
	/// <summary>
	/// This stub only holds the fields; the Unity community script of this name steps the
	/// material's texture offset through the cells each frame, which nothing does here.
	/// </summary>
	public int rowNumber;
	public int colNumber;
	public int totalCells = 1;
}
