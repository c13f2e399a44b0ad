// The host's player: runs the frames at 30 per second, feeds the pointer, tilt and back key, and
// prints what the screen shows. The tests drive the game through it as the start does.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
	/// <summary>
	/// The last pixel given to Input is kept so Release lets go where the last Hold or Drag step
	/// pressed. Before any press it is (0, 0).
	/// </summary>
	static Vector2 pointer;

	public static void Start(int seed, string prefsFile)
	{
		Scenes.Register();
		Engine.Boot(seed, prefsFile);
		Engine.LoadNow(Engine.buildOrder[0]);
		// One frame runs the newly loaded first scene, so its objects have started before the
		// first command arrives.
		Frames(1);
	}

	public static void Frames(int count)
	{
		// The loop stops early once Engine.quit is set, so commands after a quit run no frames.
		for (int i = 0; i < count && !Engine.quit; i++)
			Engine.Frame();
	}

	/// <summary>
	/// Rounds to whole frames: at 30 frames a second, wait 0.5 runs 15 frames and wait 0.01 runs
	/// none.
	/// </summary>
	public static void Wait(float seconds) { Frames((int)Math.Round(seconds / Engine.frameTime)); }

	public static OTSprite Sprite(string name)
	{
		OTSprite[] sprites = (OTSprite[])UnityEngine.Object.FindObjectsOfType(typeof(OTSprite));
		// Several sprites can share a name. Those with the renderer on come before hidden ones,
		// and null comes back when none has the name.
		return sprites.Where(s => s.name == name).OrderBy(s => s.GetComponent<Renderer>().enabled ? 0 : 1).FirstOrDefault();
	}

	public static Vector2 PixelOf(string name)
	{
		// The inverse of OTView.mouseWorldPosition: pixel (0, 0) is the view's lower left corner,
		// so a sprite at x -540 with the view at 0 is at pixel x 100. A name that matches no
		// sprite makes Sprite return null, and this line then throws.
		return Sprite(name).position - OT.view.position + new Vector2(640, 360);
	}

	static void Pointer(Vector2 pixel, bool pressed)
	{
		pointer = pixel;
		Input.Pointer(pixel, pressed);
		// Each pointer change gets its own frame, so scripts that poll for the button going down
		// or up see it.
		Frames(1);
	}

	public static void Tap(Vector2 pixel)
	{
		Pointer(pixel, true);
		// A tap takes two frames: press, then release at the same pixel.
		Pointer(pixel, false);
	}

	public static void Tap(string name) { Tap(PixelOf(name)); }
	public static void Hold(string name) { Pointer(PixelOf(name), true); }
	public static void Release() { Pointer(pointer, false); }

	public static void Drag(string name, Vector2 to)
	{
		Vector2 from = PixelOf(name);
		Pointer(from, true);
		// Five steps with the button held, one frame each. From x 100 to 600 the pointer visits
		// 200, 300, 400, 500 and 600, then releases there on a seventh frame.
		for (int i = 1; i <= 5; i++)
			Pointer(from + (to - from) * (i / 5f), true);
		Pointer(to, false);
	}

	// A UI button: calls the public method on the object's components.
	public static void Call(string name, string method)
	{
		// Every component with a public parameterless method of that name has it called; the rest
		// are skipped. One frame runs afterwards.
		foreach (Component c in GameObject.Find(name).GetComponents<Component>())
		{
			MethodInfo m = c.GetType().GetMethod(method, Type.EmptyTypes);
			if (m != null)
				m.Invoke(c, null);
		}
		Frames(1);
	}

	/// <summary>
	/// Only x is set and no frame runs; the tilt holds until the next tilt command.
	/// </summary>
	public static void Tilt(float x) { Input.acceleration = new Vector3(x, 0, 0); }

	public static void Back()
	{
		Input.Back();
		Frames(1);
	}

	public static string Show()
	{
		Game game = UnityEngine.Object.FindObjectOfType(typeof(Game)) as Game;
		StringBuilder sb = new StringBuilder();
		// The level shows - when no Game is found. Num keeps the numbers in the same format on
		// every locale.
		sb.AppendLine("scene " + Engine.scene + "  level " + (game != null ? game.indexLevel.ToString() : "-")
			+ "  score " + Player.score + "  health " + Player.currentHealth + "  high score " + Player.highScore
			+ "  kills " + Player.kills + "  training kills " + TrainingLevel.kills
			+ "  time scale " + Num(Time.timeScale) + "  view " + Num(OT.view.position.x));
		foreach (Text text in (Text[])UnityEngine.Object.FindObjectsOfType(typeof(Text)))
			sb.AppendLine("text " + text.name + ": " + text.text);
		foreach (OTSprite s in (OTSprite[])UnityEngine.Object.FindObjectsOfType(typeof(OTSprite)))
			if (s.GetComponent<Renderer>().enabled)
				sb.AppendLine("  " + s.name + " " + Num(s.position.x) + " " + Num(s.position.y) + " " + s.depth);
		return sb.ToString();
	}

	public static string Prefs()
	{
		// One "key = value" line per stored entry, formatted with the invariant culture.
		return string.Concat(PlayerPrefs.entries.Select(e => e.Key + " = " + Convert.ToString(e.Value, CultureInfo.InvariantCulture) + "\n"));
	}

	/// <summary>
	/// Prints at most one decimal and drops a zero one: 12.34 prints 12.3 and 5.0 prints 5.
	/// </summary>
	static string Num(float f) { return f.ToString("0.#", CultureInfo.InvariantCulture); }

	static float Parse(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	public static void Execute(string line)
	{
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string rest = string.Join(" ", w.Skip(1));
		if (w.Length == 0)
			return;
		// The first three tests only report a missing sprite or object and run nothing. A tap
		// whose second of three words parses as a number taps a pixel; any other tap takes the
		// rest of the line as a sprite name.
		if ((w[0] == "tap" || w[0] == "hold") && w.Length == 2 && Sprite(rest) == null)
			Console.WriteLine("no sprite " + rest);
		else if (w[0] == "drag" && w.Length == 4 && Sprite(w[1]) == null)
			Console.WriteLine("no sprite " + w[1]);
		else if (w[0] == "call" && w.Length == 3 && GameObject.Find(w[1]) == null)
			Console.WriteLine("no object " + w[1]);
		else if (w[0] == "tap" && w.Length == 3 && float.TryParse(w[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float x))
			Tap(new Vector2(x, Parse(w[2])));
		else if (w[0] == "tap")
			Tap(rest);
		else if (w[0] == "hold")
			Hold(rest);
		else if (w[0] == "release")
			Release();
		else if (w[0] == "drag" && w.Length == 4)
			Drag(w[1], new Vector2(Parse(w[2]), Parse(w[3])));
		else if (w[0] == "call" && w.Length == 3)
			Call(w[1], w[2]);
		else if (w[0] == "tilt" && w.Length == 2)
			Tilt(Parse(w[1]));
		else if (w[0] == "back")
			Back();
		else if (w[0] == "wait" && w.Length == 2)
			Wait(Parse(w[1]));
		else if (w[0] == "show")
			Console.Write(Show());
		else if (w[0] == "prefs")
			Console.Write(Prefs());
		else
			Console.WriteLine("unknown command: " + line);
	}
}
