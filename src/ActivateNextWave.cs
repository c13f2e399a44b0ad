using UnityEngine;

/// <summary>
/// The Next button of the next-wave menu: swaps the menu for the HUD and starts the wave that
/// Game.activateMenu prepared.
/// </summary>
public class ActivateNextWave : MonoBehaviour {
	/// <summary>
	/// Cleared when Next is touched so that touch does not also fire the gun; set again 0.2 s later.
	/// </summary>
	public static bool waitFire = true;
	private OTSprite _sprite;
	private string[] _nextLvl = {"Menu", "SubmitScore", "ReturnToMenu", "PrepareForNextWave", "Next"};
	private string[] _hud = {"leftClick", "rightClick", "Pause", "Ceas", "TimeBack", "HealthBar", "HealthSign", "ScoreSign"};

	void Start () {
		_sprite = GetComponent<OTSprite>();
	}

	void Update () {
		if (OT.Touched(_sprite))
		{
			waitFire = false;
			OTSprite[] s = FindObjectsOfType(typeof(OTSprite)) as OTSprite[];
			foreach (OTSprite sprite in s)
			{
				foreach (string s1 in _nextLvl)
				{
					if (sprite.name.Equals(s1))
					{
						sprite.GetComponent<Renderer>().enabled = false;
						sprite.registerInput = false;
					}
				}
				foreach (string s2 in _hud)
				{
					if (sprite.name.Equals(s2))
					{
						sprite.GetComponent<Renderer>().enabled = true;
						sprite.registerInput = true;
					}
				}
			}
			Game game = FindObjectOfType(typeof(Game)) as Game;
			game.reset(game.indexLevel);
			GameObject.Find("Spawner").GetComponent<Spawner>().spawning = true;
			GameObject.Find("SpawnerJumatati").GetComponent<SpawnerJumatati>().spawning = true;
			GameObject.Find("SpawnerOameni").GetComponent<SpawnerOameni>().spawning = true;
			MonoBehaviour gun = FindObjectOfType(typeof(Arma)) as Arma;
			if (gun == null)
				gun = FindObjectOfType(typeof(ArmaAutomata)) as ArmaAutomata;
			game.enableGun(gun.name);
			Game.march.Idle();
			Game.music.Play();
			Time.timeScale = 1;
			Invoke("activateGun", 0.2f);
		}
	}

	public void activateGun() {
		waitFire = true;
	}
}
