/*
 * Zombie enemy that walks along a lane, turning at the Casadr and blocst sprites or after a random
 * time. Each turn also steps it one lane nearer and scales it up, until at depth 4 it is swapped
 * for a front-facing zombie that keeps its health. Clicks or automatic fire set atins. When health
 * is at or below 0 it calls Die, which scores Player and leaves a splash.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Zombie : Enemy 
{
	public MovementType Movement;
	public AppearanceType Appearance;
	private IMovement _mov;
	private IAppearance _appe;
	private int _flipAfter;
	private float _leftFlipPoint;
	private float _rightFlipPoint;
	private float _timer;
	private bool _init = true;
	public bool atins;
	private int _totalHealth = 10;
	public int currentHealth = 10;
	public bool enableDmg;
	
	private OTSprite[] others;
	public int posNr = 30;

	private int _damageTaken;

	private bool _armType = true;

	private float xZone;
	private float xLength;

	public void Start () 
	{

		setupMovement(); 
		setupAppearance();
		
		// Integer range with an exclusive maximum, so the sounds are z1 to z11.
		int val = Random.Range(1,12);
		SoundControl.PlaySound ("z" + val);
		sprite = GetComponent<OTSprite>();
		// Integer overload: x runs from −1800 to 1799 and is used only for moving zombies.
		float rand = Random.Range (-1800, 1800); 
		ArmaAutomata automata = FindObjectOfType (typeof(ArmaAutomata)) as ArmaAutomata;

		// Any automatic gun in the scene switches input from clicks to hovering while firing.
		if (automata != null) {
			_armType = false;
		}
		if (_mov != null) {
			sprite.position = new Vector2 (rand, transform.position.y);
		}
		_flipAfter = Random.Range(1, 30);
		// _flipAfter is 1–29, so values 19–29 start the zombie facing and walking the other way.
		if(_flipAfter > 18 && _mov != null) {
			sprite.transform.Rotate(0, 180, 0);
			_mov.FlipMovement();
		}

		OTSprite[] elements = FindObjectsOfType(typeof(OTSprite)) as OTSprite[];
		// The last weapon sprite found sets the damage; a match lacking both Arma and ArmaAutomata
		// leaves aut null and throws.
		foreach (OTSprite sprite in elements) {
			if(sprite.name.StartsWith("a_") || sprite.name.StartsWith("A_")) {

				Arma arma = sprite.gameObject.GetComponent<Arma>();

				if(arma != null) {

					_damageTaken = arma.damage;
				}
				else {
					
					ArmaAutomata aut = sprite.gameObject.GetComponent<ArmaAutomata>();
					
					_damageTaken = aut.damage;
					
				}

			}
		}

	}

	public void Update () {
		if (_init) {
			_init = false;
			initFlipPositions();
		}
		
		_timer+=Time.deltaTime;
		// Flip resets the timer only for moving zombies, so a still zombie calls it every frame
		// with no effect.
		if(_timer > _flipAfter) {
			Flip();
		}
		if (_mov != null) {
			_mov.Update (transform);
		}
		if (_appe != null) {
			_appe.Update(transform);
		}
		if(transform.position.x > _rightFlipPoint) {
			sprite.position = new Vector2(transform.position.x - 10, transform.position.y);
			Flip ();
		}
		if(transform.position.x < _leftFlipPoint) {
			sprite.position = new Vector2(transform.position.x + 10, transform.position.y);
			Flip ();
		}
		if (PauseGame.pause) {
			sprite.registerInput = false;
		}
		else {
			sprite.registerInput = true;
		}
		if (OT.Clicked (sprite) && !Arma.waitActiveGun && _armType) {
			atins = true;
		}

		if (OT.Over (sprite) && ArmaAutomata.fire && !_armType) {
			atins = true;
		}
		if (currentHealth <= 0) {
			Die ();
		}
	}
	
	
	private void setupMovement() {
		switch (Movement) {
		case (MovementType.StandingStill):
			_mov = null;
			break;
		case (MovementType.Horizontal):
			_mov = new HorizontalMovement();
			break;
		case (MovementType.Vertical):
			_mov = new VerticalMovement();
			break;
		}
		
	}
	private void setupAppearance() {
		switch (Appearance) {
		case (AppearanceType.Simple):
			_appe = null;
			break;
		case (AppearanceType.FromUnderground):
			_appe = new FromUnderground();
			break;
		}
		
	}
	
	public void Flip() {
		if (_mov != null) {
			int val = Random.Range(1,12);
			SoundControl.PlaySound ("z" + val);
			// The checks run from depth 4 upward, and each block lowers depth to a value already
			// tested. So one Flip advances exactly one lane: 16→10→8→6→4, then replacement.
			if(sprite.depth == 4) {


				OTSprite front;
				if(sprite.name.Contains("al2") || sprite.name.Contains("al3") || sprite.name.Contains("al4") || sprite.name.Contains("al5")) {
					
					front = OT.CreateSpriteAt ("ZombieFata1", sprite.position);
				}
				else if (sprite.name.Contains("al6") || sprite.name.Contains("al7") || sprite.name.Contains("al8") || sprite.name.Contains("al9") || sprite.name.Contains("al10")) {
					front = OT.CreateSpriteAt ("ZombieFata3", sprite.position);
				}
				else if (sprite.name.Contains("al11") || sprite.name.Contains("al12") || sprite.name.Contains("al13") || sprite.name.Contains("al14") || sprite.name.Contains("al15")) {
					front = OT.CreateSpriteAt ("ZombieFata2", sprite.position);
				}
				else {
					front = OT.CreateSpriteAt ("ZombieFata1", sprite.position);
				}

				Zombie z = front.gameObject.GetComponent<Zombie>();
				
				// The replacement keeps this zombie's health. Destroy takes effect after this
				// frame, so the rest of Flip still runs on this sprite.
				z.currentHealth = this.currentHealth;
				Destroy(sprite.gameObject);

			}
			if(sprite.depth == 6) {

				sprite.transform.localScale = new Vector2(sprite.transform.localScale.x * 1.15999f, sprite.transform.localScale.y * 1.192307f);
				sprite.transform.position = new Vector2(sprite.transform.position.x, -218.6667f);
				sprite.depth = 4;
				_mov.FlipMovement();
				sprite.transform.Rotate(0, 180, 0);

			}
			if (sprite.depth == 8)
			{

				sprite.transform.localScale = new Vector2(sprite.transform.localScale.x * 1.1904f, sprite.transform.localScale.y * 1.1818f);
				sprite.transform.position = new Vector2(sprite.transform.position.x, -170.6667f);
				sprite.depth = 6;
				_mov.FlipMovement();
				sprite.transform.Rotate(0, 180, 0);
			}

			if(sprite.depth == 10) {
				sprite.transform.localScale = new Vector2(sprite.transform.localScale.x * 1.2f, sprite.transform.localScale.y * 1.222f);
				sprite.transform.position = new Vector2(sprite.transform.position.x, -160);
				sprite.depth = 8;
				_mov.FlipMovement();
				sprite.transform.Rotate(0, 180, 0);
			}
			if(sprite.depth == 16) {
				// A scale of (100, 100) at depth 16 becomes about (134.6, 128.6) at depth 10,
				// placed at y −144.
				sprite.transform.localScale = new Vector2(sprite.transform.localScale.x * 1.34615f, sprite.transform.localScale.y * 1.285717f);
				sprite.transform.position = new Vector2(sprite.transform.position.x, -144);
				sprite.depth = 10;
				_mov.FlipMovement();
				sprite.transform.Rotate(0, 180, 0);
			}
			
			// Later turns come sooner, after 1–19 seconds instead of the first 1–29.
			_flipAfter = Random.Range(1, 20);
			_timer = 0;
		}
	}
	public void OnMouseDown() 
	{
		// Only clears enableDmg; it never changes health.
		if (Arma.on && Time.timeScale == 1 && enableDmg && !Arma.waitActiveGun) {
			enableDmg = false;
		}
	}

	private bool wait;
	public void OnMouseOver() {
		if (ArmaAutomata.On && Time.timeScale == 1 && enableDmg) {
			// wait stays true for 0.2 s after a hit, so this check passes at most once per 0.2 s.
			if (ArmaAutomata.fire && !wait) {
				StartCoroutine(Wait());
				if (currentHealth <= 0) {
					Die();
				}
			}
			enableDmg = false;
		}
	}

	IEnumerator Wait() {
		wait = true;
		yield return new WaitForSeconds(0.2f);
		wait = false;
	}

	public override void Die() {

		OTSprite splash = OT.CreateSprite ("SplashZombie");
		splash.position = new Vector2 (sprite.position.x,sprite.position.y);
		splash.size = new Vector2 (sprite.transform.localScale.x * 1.7f, sprite.transform.localScale.y * 1.7f); 
		splash.depth = sprite.depth;

		// Zombies named zombiest free their slot posNr in SpawnerJumatati.positions by setting it
		// to 0.
		if (sprite.name.StartsWith ("zombiest")) {
			SpawnerJumatati.positions[posNr] = 0;
		}

		Game level = FindObjectOfType (typeof(Game)) as Game;
		// Score grows by the level index for each kill, so on level 7 each kill adds 7. This line
		// needs a Game object to exist.
		Player.score += (1 * level.indexLevel);

		level.scoreManager.UpdateScore (Player.score);
		Player.kills++;
		SoundControl.PlaySound ("Zombie explozie");
		Destroy (gameObject);
	}

	/// <summary>
	/// Removes the zombie without score or kill count, leaving a puff at 0.8 of its scale. A
	/// zombiest sprite frees its slot posNr, as in Die.
	/// </summary>
	public void Die2() {
		
		OTSprite puff = OT.CreateSprite ("PuffAnimation");
		// Uses the zombie's depth so the puff draws at the same layer.
		puff.depth = sprite.depth;
		puff.position = new Vector2 (sprite.position.x,sprite.position.y);
		puff.size = new Vector2 (sprite.transform.localScale.x * 0.8f, sprite.transform.localScale.y * 0.8f); 
		if (sprite.name.StartsWith ("zombiest")) {
			SpawnerJumatati.positions[posNr] = 0;
		}
		Destroy (gameObject);
	}
	
	public void initFlipPositions() {
		
		OTSprite[] elements = FindObjectsOfType(typeof(OTSprite)) as OTSprite[];
		foreach (OTSprite sprite in elements)
		{
			

			// If several sprites match, the last one found sets the bound; if none matches, the
			// bound stays at 0.
			if(sprite.name.StartsWith("Casadr")) {
				_rightFlipPoint = sprite.position.x;
			}

			if(sprite.name.StartsWith("blocst")) {
				_leftFlipPoint = sprite.position.x;
			}
		}
	}

	public void getDamage() {
		// Damage comes from the weapon read in Start. With 10 health and damage 4, the third call
		// leaves −2, and Update then calls Die.
		currentHealth = currentHealth - _damageTaken;
	}
}
