/*
 * Runs a hold-to-fire weapon whose clip is a time budget: guns is the number of seconds of firing
 * allowed before a reload. mouseDown and mouseUp switch the static fire flag. Update adds to
 * _timer while firing is allowed, plays the shot sound and turns the sprite toward the clicked
 * side. Once the budget is spent, Update starts Wait. During the reload the sprite bobs up and
 * down, and then Wait zeroes the timer so firing can resume.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Linq;
using UnityEngine;

public class ArmaAutomata :  MonoBehaviour {
	AnimatedTextureExtendedUV AT;
	Vector2 _mousePos;
	bool _dreapta;
	public static bool fire = false;
	public float guns;
	public int damage;
	private float _timer;
	public static bool On;
	private float _sizer;
	private float _cnt;
	private float originalPoz;
	private bool init;
	public string _soundShot;
	public string _soundEject;
	public string _soundReload;
	public OTSound shot;
	public int reloadTime;
	private bool _stanga = true;
	private bool down = true;
	private bool _goReload = true;
	
	void Start () {
		AT = gameObject.GetComponent<AnimatedTextureExtendedUV> ();
		_sizer = transform.localScale.y;
		AT.totalCells = 1;
		setSound();
		On = true;
		// The shot sound is fetched once and kept in the public shot field, so both Update and
		// Game can stop it.
		shot = SoundControl.GetMusic (_soundShot);
		shot.Stop ();
	}	
	
	// Update is called once per frame
	void Update () {
		
		// mouseUp runs before mouseDown, so a release and a new press in the same frame leave
		// firing on.
		mouseUp ();
		mouseDown ();
		// Once the timer is over, Wait starts one reload; _goReload stays false until it ends.
		if(_timer > guns && _goReload)
		{			
			fire = false;
			StartCoroutine (Wait ());
		}
		// A pointer above 500 pixels in y stops firing on every frame, whatever the button state.
		if(Input.mousePosition.y > 500)
		{
			fire = false;
			AT.totalCells = 1;
			AT.rowNumber = 0;
			shot.Stop();
		}
		// Firing also needs a time scale of exactly 1 and both waitFire flags set. The timer
		// counts only frames that pass every check, so a guns value of 3 allows 3 s of held fire.
		if(fire == true && LeftMove.moveLeft == false && RightMove.moveRight == false && Time.timeScale == 1 && ActivateNextWave.waitFire == true && PauseGame.waitFire == true)
		{
			_timer += Time.deltaTime;
			// totalCells switches the animation between six cells while firing and one cell when
			// idle.
			AT.totalCells = 6;
			_mousePos = Input.mousePosition;
			shot.Play();
			if(_mousePos.x < 450)
			{			
				if(_dreapta)
				{
					transform.Rotate(0, 180, 0);
					_stanga = true;
					_dreapta = false;
				}
			}
			else
			{
				if(_stanga)
				{
					transform.Rotate(0, 180, 0);
					_dreapta = true;
					_stanga = false;
				}
			}
		}
		else if(_timer > guns)
		{
			if(!init)
			{
				originalPoz = transform.position.y;
				init = true;
			}
			if(_cnt > _sizer)
			{
				down = !down;
				_cnt = 0;
			}
			if(down == true)
			{
				float transl = Time.deltaTime * 300f;
				_cnt += transl;
				transform.position += new Vector3(0,-transl,0);
			}
			else
			{
				float transl = Time.deltaTime * 300f;
				_cnt += transl;
				transform.position += new Vector3(0, transl, 0);
			}
			
		}
		else if(init)
		{
			transform.position = new Vector2(transform.position.x, originalPoz);
		}
	}

	/// <summary>
	/// A click starts firing only while neither move flag is set.
	/// </summary>
	public void mouseDown()
	{
		// Besides the move flags, a press also needs firing to be off, some budget left and
		// top.topA to be false.
		if (Input.GetMouseButtonDown (0) && fire == false && _timer < guns && top.topA == false) {
		
			if(RightMove.moveRight == false && LeftMove.moveLeft == false)
			{
				fire = true;
			}
		}
		Debug.Log ("MoveRight " + RightMove.moveRight + "MoveLeft " + LeftMove.moveLeft);
	}

	public void mouseUp()
	{
		if (Input.GetMouseButtonUp (0))
		{
			fire = false;
			AT.totalCells = 1;
			AT.rowNumber = 0;
			shot.Stop();
		}
	}

	public void setSound()
	{
		// Both spellings of the uzi prefix are checked. The first match wins, and with no match
		// the inspector strings are kept.
		if(name.Contains("a_uzi") || name.Contains("A_Uzi"))
		{
			_soundShot 		= "Uzi shot";
			_soundEject 	= "Uzi eject";
			_soundReload 	= "Uzi reload";
		}
		else
		if(name.Contains("p5"))
		{
			_soundShot 		= "Mp5 shot";
			_soundEject 	= "Mp5 eject";
			_soundReload 	= "Mp5 reload";
		}
		else
		if(name.Contains("terlin"))
		{
			_soundShot 		= "Sterling shot";
			_soundEject 	= "Sterling eject";
			_soundReload 	= "Sterling reload";
		}
		else
		if(name.Contains("inigun"))
		{
			_soundShot 		= "Minigun shot";
			_soundEject 	= "Minigun eject";
			_soundReload 	= "Minigun reload";
		}
	}

	IEnumerator Wait()
	{	AT.rowNumber = 0;
		AT.totalCells = 1;
		shot.Stop ();
		// Cleared here and set again when the reload ends, so one reload runs at a time.
		if(_goReload)
		{
			new OTSound (_soundReload).Play().Loop().Duration(reloadTime).Volume(SoundControl.soundVolume);
			_goReload = false;
		}

		// reloadTime is in whole seconds, and the reload sound loops for the same length of time.
		yield return new WaitForSeconds(reloadTime);
		_goReload = true;
		down = true;
		_cnt = 0;
		_timer = 0;
	}
}
