/*
 * Runs the wave loop of a level. Start picks the level from PlayerPrefs and creates that level's
 * hidden weapon sprite. It then shows whichever Arma or ArmaAutomata exists and pushes the level's
 * rates and wave length into the three spawners. FixedUpdate counts survival time against the time
 * bar. When the wave length is passed, it stops spawning, clears the field and schedules
 * activateMenu, which swaps the HUD for the between-wave menu, moves to the next level and pauses
 * time. reset then prepares the chosen wave and clears waitActive, which re-arms the wave-end
 * check.
 */
using System;
using System.Xml.Serialization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class Game : MonoBehaviour {
	private OTSprite _sprite;
	
	public int indexLevel=1;
	private int waveLength;
	private int appearanceRateMoving;
	private int appearanceRateStanding;
	private int appearanceRateOameni;
	/// <summary>
	/// _nextLvl lists the sprite names that activateMenu shows and makes clickable; _hud lists the
	/// names it hides and makes unclickable.
	/// </summary>
	private string[] _nextLvl = {"Menu", "SubmitScore", "ReturnToMenu", "PrepareForNextWave", "Next"};
	private string[] _hud = {"leftClick", "rightClick", "Pause", "Ceas", "TimeBack", "HealthBar", "HealthSign", "ScoreSign"};
	public static OTSound music;
	public static OTSound march;
	private bool firstStart = true;
	/// <summary>
	/// Set when a wave ends and cleared by reset. While it is set, FixedUpdate skips the wave-end
	/// block and activateMenu is allowed to run.
	/// </summary>
	private bool waitActive = false;
	public ScoreOnHUDManager scoreManager;
	private float _survivalTime;
	public Image tapToShoot;
	public Text Scor;

	void Start() {
		Scor.gameObject.SetActive (true);
		music = SoundControl.GetMusic ("Music");
		music.Volume (SoundControl.musicVolume);

		march = SoundControl.GetMusic ("Mars");
		march.Volume (SoundControl.musicVolume);
		march.Idle ();

		// An inspector value of 0 forces level 1, and any other value is replaced by the saved
		// level. PlayerPrefs.GetInt returns 0 when nothing is saved, which getGun and initSpawner
		// treat as part of the 0-2 band.
		if (indexLevel == 0)
			indexLevel = 1;
		else
			indexLevel = PlayerPrefs.GetInt ("savedLevel");
		getGun();

		// getGun creates the sprite hidden; this shows the first Arma found, or else an
		// ArmaAutomata.
		Arma arma = FindObjectOfType (typeof(Arma)) as Arma;		
		if (arma != null) {
			arma.GetComponent<Renderer>().enabled=true;
		} else {
			ArmaAutomata armaAutomata = FindObjectOfType (typeof(ArmaAutomata)) as ArmaAutomata;		
			armaAutomata.GetComponent<Renderer>().enabled=true;
		}

		initSpawner ();

		OTSprite[] s = FindObjectsOfType(typeof(OTSprite)) as OTSprite[];
		foreach (OTSprite sprite in s) 
		{			
			if(sprite.name.Equals( "Spawner"))
			{
				Spawner spawner = sprite.gameObject.GetComponent<Spawner>();
				if (spawner != null) {
					// Spawner also gets its counter reset and numberOf set to the wave length in
					// seconds; the other two spawners only get a rate.
					spawner.rate=appearanceRateMoving;
					spawner.zombieCounter=0;
					spawner.numberOf=waveLength;
				}
			}
			if(sprite.name.Equals("SpawnerJumatati"))
			{
				SpawnerJumatati spawner = sprite.gameObject.GetComponent<SpawnerJumatati>();
				if(spawner != null)
				{
					spawner.rate = appearanceRateStanding;
				}
			}
			if(sprite.name.Equals("SpawnerOameni"))
			{
				SpawnerOameni spawner = sprite.gameObject.GetComponent<SpawnerOameni>();
				if(spawner != null)
				{
					spawner.rate = appearanceRateOameni;
				}
			}
		}

		ShapeControler sh = FindObjectOfType (typeof(ShapeControler)) as ShapeControler;
		sh.createShape (indexLevel);
	}

	void FixedUpdate ()
	{
		// In FixedUpdate, Time.deltaTime is the fixed step, and FixedUpdate stops running while
		// activateMenu holds the time scale at 0.
		_survivalTime += Time.deltaTime;

		GameObject ceas = GameObject.Find ("TimeBack");
		TimeLeftBar bar = ceas.GetComponent<TimeLeftBar> ();
		// The bar shows whole seconds left: an origTime of 30 with 12.7 s survived gives 18.
		bar.timeLeft = bar.origTime - (int)_survivalTime;
		bar.minusTime ();
		// waveLength counts seconds, as _survivalTime does. The waitActive flag makes this run
		// only once per wave.
		if (waveLength < _survivalTime && waitActive == false) {
			music.Idle();
			GameObject zomb = GameObject.Find("Spawner");
			GameObject jum = GameObject.Find("SpawnerJumatati");
			GameObject om = GameObject.Find("SpawnerOameni");
			Spawner scr = zomb.GetComponent<Spawner>();
			SpawnerJumatati scrJum = jum.GetComponent<SpawnerJumatati>();
			SpawnerOameni scrOm = om.GetComponent<SpawnerOameni>();
			scr.spawning = false;
			scrJum.spawning = false;
			scrOm.spawning = false;
			ArmaAutomata ar = FindObjectOfType (typeof(ArmaAutomata)) as ArmaAutomata;
			if (ar != null) 
			{
				ar.shot.Stop();
			}
			destroyAll();
			// Mutes every AudioSource whose name contains eload.
			AudioSource[] au = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
			foreach (AudioSource audio in au) 
			{			
				if(audio.name.Contains("eload"))
				{
					audio.volume = 0;
				}
			}
			// firstStart is private and nothing here clears it, so each wave end recreates the gun
			// sprite, the shape and the spawner settings. initSpawner also zeroes _survivalTime.
			if(firstStart == true)
			{
				getGun();
				ShapeControler sh = FindObjectOfType (typeof(ShapeControler)) as ShapeControler;
				sh.createShape (indexLevel);
				initSpawner ();
			}
			// activateMenu runs 1.5 s later and checks waitActive first, so a reset made in
			// between cancels it.
			Invoke ("activateMenu", 1.5f);
			waitActive = true;
			Scor.gameObject.SetActive (false);
		} 											

	}

	public void destroyAll()
	{	
		OTSprite[] s = FindObjectsOfType(typeof(OTSprite)) as OTSprite[];
		foreach (OTSprite sprite in s) {			
			// The A_ and a_ prefixes also match the weapon sprites, so the current gun is
			// destroyed along with the enemies.
			if (sprite.name.StartsWith("a_") || sprite.name.StartsWith("Om") || sprite.name.StartsWith("om") || sprite.name.StartsWith("A_")) {				
				Destroy (sprite.gameObject);
			}
			// Sprites whose names contain s_ or S_ are kept but hidden.
			if(sprite.name.Contains("s_") || sprite.name.Contains("S_"))
			{
				sprite.GetComponent<Renderer>().enabled=false;
			}
		}

		Zombie[] sh = FindObjectsOfType(typeof(Zombie)) as Zombie[];
		foreach (Zombie sprite in sh) {			
			// Zombies go through Die2 here rather than being destroyed by name.
			sprite.Die2();
		}
	}

	public void destroyAll2()
	{	
		OTSprite[] s = FindObjectsOfType(typeof(OTSprite)) as OTSprite[];
		foreach (OTSprite sprite in s) {			
			// Unlike destroyAll, this destroys Zo and zo sprites directly, and no zombie's Die2
			// runs.
			if (sprite.name.StartsWith("a_") || sprite.name.StartsWith("Om") || sprite.name.StartsWith("Zo") || sprite.name.StartsWith("zo") || sprite.name.StartsWith("om") || sprite.name.StartsWith("A_")) {				
				Destroy (sprite.gameObject);
			}
			if(sprite.name.Contains("s_") || sprite.name.Contains("S_"))
			{
				sprite.GetComponent<Renderer>().enabled=false;
			}
		}
	}

	public void getGun()
	{
		// Level bands are 0-2 Colt45, 3-6 Desert Eagle, 7-11 Shotgun, 12-17 Mp5, 18-24 Uzi, 25-32
		// Ak-47, 33-40 M-16, 41-48 Sterling, 49-56 Desintegrator and 57 up Minigun. A negative
		// level creates nothing. Each sprite starts hidden until Start or enableGun shows it.
		if (indexLevel >= 0 && indexLevel < 3) {
			OTSprite arma=OT.CreateSprite("A_Colt45");
			arma.GetComponent<Renderer>().enabled=false;
		} else if (indexLevel > 2 && indexLevel < 7) {
			OTSprite arma=OT.CreateSprite ("A_DesertEagle");
			arma.GetComponent<Renderer>().enabled=false;
		} else if (indexLevel > 6 && indexLevel < 12) {
			OTSprite arma=OT.CreateSprite ("A_Shotgun");
			arma.GetComponent<Renderer>().enabled=false;
		} else if (indexLevel > 11 && indexLevel < 18) {
			OTSprite arma=OT.CreateSprite ("A_Mp5");
			arma.GetComponent<Renderer>().enabled=false;
		} else if (indexLevel > 17 && indexLevel < 25) {
			OTSprite arma=OT.CreateSprite ("A_Uzi");
			arma.GetComponent<Renderer>().enabled=false;
		} else if (indexLevel > 24 && indexLevel < 33) {
			OTSprite arma=OT.CreateSprite ("A_Ak-47");
			arma.GetComponent<Renderer>().enabled=false;
		} else if (indexLevel > 32 && indexLevel < 41) {
			OTSprite arma=OT.CreateSprite ("A_M-16");
			arma.GetComponent<Renderer>().enabled=false;
		}else if(indexLevel > 40 && indexLevel < 49)
		{
			OTSprite arma = OT.CreateSprite("A_Sterling");
			arma.GetComponent<Renderer>().enabled=false;
		}else if(indexLevel > 48 && indexLevel < 57)
		{
			OTSprite arma = OT.CreateSprite("A_Desintegrator");
			arma.GetComponent<Renderer>().enabled=false;
		}else if(indexLevel > 56 )
		{
			OTSprite arma = OT.CreateSprite("A_Minigun");
			arma.GetComponent<Renderer>().enabled=false;
		}
	}

	public void initSpawner()
	{
		// The bands follow getGun up to 48, but every level from 49 up shares one setting. Each
		// band zeroes the survival clock and gives the time bar its wave length; level 20, for
		// example, gets a 50 s wave with rates 5, 10 and 25. A negative level sets nothing.
		if (indexLevel >= 0 && indexLevel < 3) {
			_survivalTime = 0;
			waveLength = 30;
			GameObject ceas = GameObject.Find("TimeBack");
			TimeLeftBar bar = ceas.GetComponent<TimeLeftBar>();
			bar.origTime = waveLength ;
			appearanceRateMoving = 9;
			appearanceRateStanding = 10;
			appearanceRateOameni = 40;
		} else if (indexLevel > 2 && indexLevel < 7) {
			_survivalTime = 0;
			waveLength = 35;
			GameObject ceas = GameObject.Find("TimeBack");
			TimeLeftBar bar = ceas.GetComponent<TimeLeftBar>();
			bar.origTime = waveLength ;
			appearanceRateMoving = 8;
			appearanceRateStanding = 9;
			appearanceRateOameni = 40;
		} else if (indexLevel > 6 && indexLevel < 12) {
			_survivalTime = 0;
			waveLength = 40;
			GameObject ceas = GameObject.Find("TimeBack");
			TimeLeftBar bar = ceas.GetComponent<TimeLeftBar>();
			bar.origTime = waveLength ;
			appearanceRateMoving = 7;
			appearanceRateStanding = 8;
			appearanceRateOameni = 40;
		} else if (indexLevel > 11 && indexLevel < 18) {
			_survivalTime = 0;
			waveLength = 40;
			GameObject ceas = GameObject.Find("TimeBack");
			TimeLeftBar bar = ceas.GetComponent<TimeLeftBar>();
			bar.origTime = waveLength ;
			appearanceRateMoving = 6;
			appearanceRateStanding = 7;
			appearanceRateOameni = 30;
		} else if (indexLevel > 17 && indexLevel < 25) {
			_survivalTime = 0;
			waveLength = 50;
			GameObject ceas = GameObject.Find("TimeBack");
			TimeLeftBar bar = ceas.GetComponent<TimeLeftBar>();
			bar.origTime = waveLength ;
			appearanceRateMoving = 5;
			appearanceRateStanding = 10;
			appearanceRateOameni = 25;
		} else if (indexLevel > 24 && indexLevel < 33) {
			_survivalTime = 0;
			waveLength = 55;
			GameObject ceas = GameObject.Find("TimeBack");
			TimeLeftBar bar = ceas.GetComponent<TimeLeftBar>();
			bar.origTime = waveLength ;
			appearanceRateMoving = 5;
			appearanceRateStanding = 10;
			appearanceRateOameni = 25;
		} else if (indexLevel > 32 && indexLevel < 41) {
			_survivalTime = 0;
			waveLength = 60;
			GameObject ceas = GameObject.Find("TimeBack");
			TimeLeftBar bar = ceas.GetComponent<TimeLeftBar>();
			bar.origTime = waveLength ;
			appearanceRateMoving = 7;
			appearanceRateStanding = 10;
			appearanceRateOameni = 15;
		}else if(indexLevel > 40 && indexLevel < 49)
		{
			_survivalTime = 0;
			waveLength = 65;
			GameObject ceas = GameObject.Find("TimeBack");
			TimeLeftBar bar = ceas.GetComponent<TimeLeftBar>();
			bar.origTime = waveLength ;
			appearanceRateMoving = 3;
			appearanceRateStanding = 5;
			appearanceRateOameni = 15;
		}else if(indexLevel > 48)
		{
			_survivalTime = 0;
			waveLength = 70;
			GameObject ceas = GameObject.Find("TimeBack");
			TimeLeftBar bar = ceas.GetComponent<TimeLeftBar>();
			bar.origTime = waveLength ;
			appearanceRateMoving = 2;
			appearanceRateStanding = 3;
			appearanceRateOameni = 10;
		}
		Scor.gameObject.SetActive (true);
	}

	public void enableGun(string s)
	{
		OTSprite[] sp = FindObjectsOfType(typeof(OTSprite)) as OTSprite[];
		foreach (OTSprite sprite in sp) {			
			// Only an exact name match is shown. Every other sprite whose name starts with A_ is
			// hidden, and lowercase a_ names are left as they are.
			if (sprite.name.Equals(s)) {				
				sprite.GetComponent<Renderer>().enabled=true;
			} else if (sprite.name.StartsWith("A_")) {
				sprite.GetComponent<Renderer>().enabled=false;
			}
		}
		Scor.gameObject.SetActive (true);
	}

	public void reset(int nrWave)
	{
		// Applies Start's spawner setup for the given wave, then saves if that wave is a
		// checkpoint.
		indexLevel = nrWave;
		initSpawner ();
		OTSprite[] s = FindObjectsOfType(typeof(OTSprite)) as OTSprite[];
		foreach (OTSprite sprite in s) 
		{			
			if(sprite.name.Equals( "Spawner"))
			{
				Spawner spawner = sprite.gameObject.GetComponent<Spawner>();
				if (spawner != null) {
					spawner.rate=appearanceRateMoving;
					spawner.zombieCounter=0;
					spawner.numberOf=waveLength;
				}
			}
			if(sprite.name.Equals("SpawnerJumatati"))
			{
				SpawnerJumatati spawner = sprite.gameObject.GetComponent<SpawnerJumatati>();
				if(spawner != null)
				{
					spawner.rate = appearanceRateStanding;
				}
			}
			if(sprite.name.Equals("SpawnerOameni"))
			{
				SpawnerOameni spawner = sprite.gameObject.GetComponent<SpawnerOameni>();
				if(spawner != null)
				{
					spawner.rate = appearanceRateOameni;
				}
			}
		}
		saveGame ();

		ShapeControler sh = FindObjectOfType (typeof(ShapeControler)) as ShapeControler;
		sh.createShape(indexLevel);
		// Clearing waitActive re-arms the wave-end check and turns any pending activateMenu into a
		// no-op.
		waitActive = false;
	}

	public void activateMenu()
	{
		if (waitActive == false)
						return;
		music.Idle ();
		march.Play ();
		OTSprite[] s = FindObjectsOfType(typeof(OTSprite)) as OTSprite[];
		foreach (OTSprite sprite in s) {			
			if(sprite.name.StartsWith("s_"))
			{
				sprite.GetComponent<Renderer>().enabled=false;
			}

			foreach(string s1 in _hud)
			{
				if(sprite.name.Equals(s1))
				{				
					sprite.GetComponent<Renderer>().enabled=false;
					sprite.registerInput = false;
				}
			}
			
			foreach(string s2 in _nextLvl)
			{
				if(sprite.name.Equals(s2))
				{			
					sprite.GetComponent<Renderer>().enabled=true;
					sprite.registerInput = true;
				}
			}
		}
		Player.kills = 0;
		destroyAll2 ();
		// The level advances after destroyAll2 has removed the old gun, so getGun creates the new
		// level's weapon. A time scale of 0 then freezes play and FixedUpdate while the menu is
		// up.
		indexLevel++;
		getGun ();
		Time.timeScale = 0;
	}

	public void saveGame()
	{
		// Only the first level of each getGun band is saved (3, 7, 12, 18, 25, 33, 41, 49, 57), so
		// Start resumes at the beginning of the current weapon's band. Reaching 41 also sets the
		// player's health to 10.
		if (indexLevel == 3) {
			PlayerPrefs.SetInt("savedLevel",indexLevel);
			PlayerPrefs.Save();
		}else
		if (indexLevel == 7) {
			PlayerPrefs.SetInt("savedLevel",indexLevel);
			PlayerPrefs.Save();
		}else
		if (indexLevel == 12) {
			PlayerPrefs.SetInt("savedLevel",indexLevel);
			PlayerPrefs.Save();
		}else
		if (indexLevel == 18) {
			PlayerPrefs.SetInt("savedLevel",indexLevel);
			PlayerPrefs.Save();
		}else
		if (indexLevel == 25) {
			PlayerPrefs.SetInt("savedLevel",indexLevel);
			PlayerPrefs.Save();
		}else
		if (indexLevel == 33) {
			PlayerPrefs.SetInt("savedLevel",indexLevel);
			PlayerPrefs.Save();
		}else
		if (indexLevel == 41) {
			Player.currentHealth = 10;
			PlayerPrefs.SetInt("savedLevel",indexLevel);
			PlayerPrefs.Save();
		}else
		if (indexLevel == 49) {
			PlayerPrefs.SetInt("savedLevel",indexLevel);
			PlayerPrefs.Save();
		}else
		if (indexLevel == 57) {
			PlayerPrefs.SetInt("savedLevel",indexLevel);
			PlayerPrefs.Save();
		}
	}
}
