/*
 * Controls one wandering target. Start places it at a random x, picks how long until its first
 * turn and may start it flipped. Each frame a timer triggers Flip, the movement and appearance
 * strategies move it, and it is destroyed once it passes the x of the Casadr or blocst sprites
 * found on the first frame. atins is set by a click when the scene has no ArmaAutomata, or by
 * hovering while ArmaAutomata.fire is set. Die plays a sound, spawns a splash and takes points
 * away.
 */
using UnityEngine;

public class Om : MonoBehaviour
{
	/// <summary>
	/// Must not be StandingStill whenever a flip happens, since flips turn the movement
	/// around.
	/// </summary>
	public MovementType Movement;
	private IMovement _mov;
	private int _flipAfter;
	private IAppearance _appe;
	private OTSprite sprite;
	private bool _init = true;
	private float _leftFlipPoint;
	private float _rightFlipPoint;
	private float _timer;
	private OTSprite[] others;
	private bool _armType = true;
	public bool atins;
	
	public void Start ()
	{		
		setupMovement();
		sprite = GetComponent<OTSprite>();
		// The int overload of Random.Range is used, so x is a whole value from -1800 to 1799.
		float rand = Random.Range(-1800,1800);
		// _armType stays true only when the scene has no ArmaAutomata, which selects click-based
		// hits.
		ArmaAutomata arm = FindObjectOfType(typeof(ArmaAutomata)) as ArmaAutomata;
		if(arm != null){
			_armType = false;
		}

		transform.position = new Vector2(rand,transform.position.y);
		// This gives 1 to 29 seconds, and the values 19 to 29 (11 of 29) start the target flipped.
		_flipAfter =Random.Range(1,30);

		if(_flipAfter > 18)
		{
			sprite.transform.Rotate(0,180,0);
			_mov.FlipMovement();
		}
	}

	public void Update ()
	{
		if(_init)
		{
			// execute once, on the first frame
			_init = false;
			// This is deferred to the first Update so the Start of every object in the loaded
			// scene has run before the scene is searched.
			initFlipPositions();
		}
		
		// execute on every frame
		_timer += Time.deltaTime;
		
		if(_timer > _flipAfter)
		{
			Flip();
		}
		
		
		if(_mov != null)
		{
			_mov.Update(transform);
		}

		if(_appe != null)
		{
			_appe.Update(transform);
		}
		// If no sprite with the matching prefix was found, the bound stays 0, so the target is
		// removed on the first frame it lies on that side of x = 0.
		if(transform.position.x > _rightFlipPoint)
		{
			
			Destroy(sprite.gameObject);
		}
			
		if(transform.position.x < _leftFlipPoint)
		{
			
			Destroy(sprite.gameObject);
		}

		if (PauseGame.pause)
		{
			sprite.registerInput = false;
		}
		if(!PauseGame.pause)
		{
			sprite.registerInput = true;
		}

		// A click counts only while Arma.waitActiveGun is false.
		if(OT.Clicked(sprite) && !Arma.waitActiveGun && _armType)
		{
			atins = true;
		}
		if(OT.Over(sprite) && ArmaAutomata.fire && !_armType)
		{
			atins = true;
		}
	}
	private void setupMovement()
	{
		switch(Movement)
		{
		case MovementType.StandingStill:  _mov = null; break;
		case MovementType.Horizontal: _mov = new HorizontalMovement(); break;
		case MovementType.Vertical: _mov = new VerticalMovement(); break;
		}
	}
	
	public void Flip()
	{
		// Later turns come after 1 to 19 seconds, a shorter range than the first.
		_flipAfter = Random.Range(1,20);
		_timer = 0;	
		_mov.FlipMovement();
		sprite.transform.Rotate(0,180,0);
	}

	public void Die()
	{
		//update score, play sound, make splash animation
		if(sprite.name.Contains("3"))
		{
			SoundControl.PlaySound("F1");
		}else{
			// The int range gives 1 to 10, so the sound played is one of M1 to M10.
			int nr = Random.Range(1,11);
			SoundControl.PlaySound("M" + nr);
		}

		OTSprite splash = OT.CreateSprite("SplashOm");
		splash.position = new Vector2(sprite.position.x,sprite.position.y);
		splash.size = new Vector2(sprite.transform.localScale.x*1.7f,sprite.transform.localScale.y *1.7f);
		
		Game game = FindObjectOfType(typeof(Game)) as Game;
		// The penalty grows with the level. For example, a score of 10 at indexLevel 3 loses 12
		// points and is clamped to 0.
		Player.score -= 4*game.indexLevel;
		if(Player.score < 0)
			Player.score = 0;
		game.scoreManager.UpdateScore(Player.score);
		Destroy(sprite.gameObject);
	}
	
	
	public void initFlipPositions()
	{
		// If several sprites share a prefix, the last one found sets the bound.
		OTSprite[] sprites = FindObjectsOfType(typeof(OTSprite)) as OTSprite[];
		foreach(OTSprite sp in sprites)
		{
			if(sp.name.StartsWith("Casadr"))
			{
				_rightFlipPoint = sp.position.x;
			}
			
			if(sp.name.StartsWith("blocst"))
			{
				_leftFlipPoint = sp.position.x;
			}
		}
	}
}
