using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Loads a scene from the start's builders, as the host does, with the given PlayerPrefs and the
// game's shared state as a fresh start leaves it; what the game prints is kept in log.
public static class World
{
	public static StringWriter log;

	public static void Load(string scene, params (string key, object value)[] prefs)
	{
		string file = Path.Combine(Path.GetTempPath(), "zombie-shooter-test-prefs.txt");
		File.WriteAllLines(file, prefs.Select(p => p.key + "\t" + (p.value is int ? "i" : "f") + "\t" + Convert.ToString(p.value, CultureInfo.InvariantCulture)));
		log = new StringWriter();
		Console.SetOut(log);
		Player.score = 0;
		Player.kills = 0;
		Player.currentHealth = 10;
		Player.highScore = 0;
		PauseGame.pause = false;
		PauseGame.waitFire = true;
		ActivateNextWave.waitFire = true;
		TrainingLevel.kills = 0;
		LeftMove.moveLeft = false;
		RightMove.moveRight = false;
		ArmaAutomata.fire = false;
		top.topA = false;
		SoundControl.musicVolume = 1;
		SoundControl.soundVolume = 1;
		Scenes.Register();
		Engine.Boot(1, file);
		Engine.LoadNow(scene);
		Host.Frames(1);
	}

	public static T Find<T>() where T : class { return UnityEngine.Object.FindObjectOfType(typeof(T)) as T; }

	public static T[] All<T>() where T : UnityEngine.Object { return UnityEngine.Object.FindObjectsOfType(typeof(T)) as T[]; }

	public static bool Visible(string name) { return Host.Sprite(name).GetComponent<Renderer>().enabled; }

	public static AudioSource Sound(string name) { return GameObject.Find("Orthello sound " + name).GetComponent<AudioSource>(); }

	// The screen pixel of a world point.
	public static Vector2 Pixel(float x, float y) { return new Vector2(x, y) - OT.view.position + new Vector2(640, 360); }

	// A copy of a prototype, started, standing where it is put.
	public static OTSprite Create(string prototype, float x, float y)
	{
		OTSprite sprite = OT.CreateSprite(prototype);
		Host.Frames(1);
		sprite.position = new Vector2(x, y);
		return sprite;
	}
}
