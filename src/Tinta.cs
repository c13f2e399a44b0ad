/*
 * Training target that, when set to move horizontally, walks back and forth between edges taken
 * from the Sina1 sprite and turns at each one. A touch at normal time scale scores through
 * EndTrainig and TrainingLevel.kills and plays a short death animation that hides the target; Flip
 * shows it again. Each frame the visible flag follows the renderer.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Tinta : MonoBehaviour {

	public MovementType Movement;
	public AppearanceType Appearance;
	private IMovement _mov;
	private IAppearance _appe;
	private float _flipPoint1;
	private float _flipPoint2;
	private OTSprite sprite;
	public int speed;
	public bool visible;
	private bool moving;
	public bool touched;
	private AnimatedTextureExtendedUV at;
	private float depth;
	private bool killable;
	private bool _init = true;
	private int n = 4;


	void Start(){
		killable = true;
		setupMovement();
		setupAppearance();
		sprite = GetComponent<OTSprite>();
		speed = Random.Range (50, 150);

		if (visible) {
			sprite.GetComponent<Renderer> ().enabled = true;
		} else {
			sprite.GetComponent<Renderer> ().enabled = false;
		}

		at = GetComponent<AnimatedTextureExtendedUV> ();
		depth = sprite.depth;
	}
	
	
	void Update () {

		if (_init) {
			_init = false;
			// On the first frame a mover starting right of x = 0 reverses, so it heads toward the
			// middle.
			if(transform.position.x > 0 && moving) {
				_mov.FlipMovement ();
			}
			
			
			OTSprite[] elements = FindObjectsOfType(typeof(OTSprite)) as OTSprite[];
			foreach (OTSprite sprite in elements)
			{
				if(sprite.name.Equals("Sina1")) {
					// Turning points sit 3 units inside Sina1's edges: a Sina1 centred at 0 with
					// width 400 gives −197 and 197.
					_flipPoint1 = (sprite.position.x - sprite.size.x/2) + 3;
					_flipPoint2 = (sprite.position.x + sprite.size.x/2) - 3;
				}
			}
		}



		if (PauseGame.pause) {
			sprite.registerInput = false;
		}
		if (!PauseGame.pause) {
			sprite.registerInput = true;
		}

		if (_mov is HorizontalMovement) {
			((HorizontalMovement)_mov).Update1(transform,speed);
		} else if (_mov != null) {
			_mov.Update (transform);
		}
		if (_appe != null) {
			_appe.Update (transform);
		}
		// The 10-unit push back inside keeps the next frame from turning the target again.
		if (sprite.position.x >= _flipPoint2 && moving) {
			sprite.position = new Vector2 (sprite.position.x - 10, sprite.position.y);
			Flip ();
		}
		if (sprite.position.x <= _flipPoint1 && moving) {
			sprite.position = new Vector2 (sprite.position.x + 10, sprite.position.y);
			Flip ();
		}

		if (OT.Touched (sprite) && Time.timeScale == 1 && killable) {
			TouchedTargets ();
			if (sprite.GetComponent<Renderer> ().enabled) {
				EndTrainig e = FindObjectOfType (typeof(EndTrainig)) as EndTrainig;
				TrainingLevel.kills++;
				// Passes 20 minus the kill count, for example 17 after the third kill.
				e.scoreManager.UpdateScore (20 - TrainingLevel.kills);
				Die ();
			}

		}

		// Any visible value set by MakeVisible or MakeInVisible is overwritten here each frame
		// with the renderer state.
		if (!sprite.GetComponent<Renderer> ().enabled) {

			MakeInVisible();


		} else {
			MakeVisible();
		}
	}

	private void setupMovement() {
		switch (Movement) {
		case (MovementType.StandingStill):
			_mov = null;
			break;
		case (MovementType.Horizontal):
			_mov = new HorizontalMovement();
			// Only Horizontal sets moving, so vertical and still targets never turn at the edges.
			moving = true;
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

	/// <summary>
	/// Called only while moving is true, which only Horizontal sets. Turning
	/// also makes the target visible and untouched again.
	/// </summary>
	public void Flip() {
		_mov.FlipMovement ();
		sprite.transform.Rotate (0, 180, 0);
		UnTouchedTarget();
		MakeVisible();
		sprite.GetComponent<Renderer>().enabled=true;
	}

	public void Die() {
		// Plays a five-cell animation; Wait returns it to one cell and hides the target 0.3 s
		// later.
		at.totalCells = 5;
		StartCoroutine(Wait ());
	}

	/// <summary>
	/// Valid only when Appearance is FromUnderground; otherwise _appe is null and the last call
	/// throws.
	/// </summary>
	public void ResetAppearance() {
		transform.position = new Vector3 (transform.position.x, transform.position.y, depth);
		GetComponent<Renderer>().enabled = true;
		UnTouchedTarget();
		MakeVisible();
		((FromUnderground)_appe).ResetApp();
	}

	public void TouchedTargets() {
		touched = true;
	}

	public void UnTouchedTarget() {
		touched = false;
	}

	public void MakeVisible() {
		visible = true;
	}

	
	public void MakeInVisible() {
		visible = false;
	}


	IEnumerator Wait() {
		yield return new WaitForSeconds(0.3f);
		at.totalCells = 1;
		GetComponent<Renderer>().enabled = false;
		// Subtracting 48 turns the character at index 5 of the name into its digit value; above 3
		// the hidden target drops by its own height.
		if (gameObject.name[5] - 48 > 3) {
			transform.position = new Vector2(transform.position.x, transform.position.y - sprite.size.y);
		}
	}

	IEnumerator Wait2() {
		Debug.Log ("apa palta");
		killable = false;
		yield return new WaitForSeconds(0.05f);
		killable = true;

	}

}
