/*
 * Runs a click-fired weapon with a fixed clip. Each left click, when neither move flag is set,
 * counts a shot on a static counter and turns the sprite toward the clicked half of the screen.
 * Once the counter passes the clip limit, Wait shows a firing frame, then holds the static
 * waitActiveGun flag for the reload while Update bobs the sprite up and down. When the reload
 * ends, the counter and flags are reset. The static flags are shared by every instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Linq;
using UnityEngine;

public class Arma : MonoBehaviour {
	AnimatedTextureExtendedUV AT;
	Vector2 _mousePos;
	Vector3 _screenPos;
	bool _dreapta;
	public static bool areGuns = true;
	public int damage;
	public static bool waitActiveGun;
	public static bool on;
	private bool _stanga = true; 
	private bool down = true;
	public string _soundShot;
	public string _soundEject;
	public string _soundReload;
	public float shootingRate;
	public int guns;
	public static int _gunCounter;
	private float _sizer;
	private float _cnt;
	private float originalPoz;
	private bool init;

	// Use this for initialization
	void Start () {
		enabled = true;
		OTSprite _sp = GetComponent<OTSprite>();
		on = true;
		waitActiveGun = false;
		setSound();
		_gunCounter = 0;
		areGuns = true;
		// The clip size becomes a zero-based limit, so _gunCounter > guns fires after guns+1
		// clicks. For example, with 6 in the inspector the limit is 5.
		guns = guns - 1;
		AT = gameObject.GetComponent<AnimatedTextureExtendedUV> ();
		// Moves the weapon to the OT view's x; _sp is this object's own sprite, so y stays where
		// it was.
		transform.position = new Vector2(OT.view.position.x, _sp.transform.position.y);
		// _sizer is the bob distance: Update reverses the reload bob each time _cnt passes the
		// sprite's y scale.
		_sizer = transform.localScale.y;
	}	
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown (0) && !LeftMove.moveLeft && !RightMove.moveRight)
		{		
			_mousePos = Input.mousePosition;

			// The counter is static and shared by every Arma; each click counts a shot.
			_gunCounter++;
			if(_gunCounter > guns)
			{
				areGuns = false;
				// The shot and eject sounds and the reload start only once the counter is past the
				// limit, and only while no reload is active and top.topA is false.
				if(waitActiveGun == false && top.topA == false)
				{
					SoundControl.PlaySound(_soundShot);
					SoundControl.PlaySound (_soundEject);
					StartCoroutine(Wait ());
				}
			}

			// Screen x below 450 pixels counts as the left side. The sprite turns 180 degrees
			// about y only when the side changes; _stanga starts true, so the first click on the
			// right turns it.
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
		else if(waitActiveGun == true)
		{
			// The rest y is captured once, on the first reload frame.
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
					// At 300 units per second, a y scale of 60 reverses the bob after about 0.2 s.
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
			// init is private and is never cleared, so once a reload has run, every idle frame
			// snaps y back to originalPoz.
			transform.position = new Vector2(transform.position.x, originalPoz);
		}
	}
	
	IEnumerator Wait()
	{

		// Shows row 1 at the column that matches the shot count. With a limit of 5, the counter is
		// 6 here, so the column is 5.
		AT.rowNumber = 1;
		AT.colNumber = _gunCounter - 1;
			yield return new WaitForSeconds(0.2f);
		AT.rowNumber = 0;
		waitActiveGun = true;
		// The reload sound lasts shootingRate minus the 0.2 s flash, so the whole of Wait takes
		// shootingRate seconds; 1.5 gives a 1.3 s sound.
		new OTSound (_soundReload).Play().Loop().Duration(shootingRate - 0.2f).Volume(SoundControl.soundVolume);
			yield return new WaitForSeconds(shootingRate - 0.2f);
		down = true;
		_cnt = 0;
		_gunCounter = 0;
		areGuns = true;
		waitActiveGun = false;
	}

	public void setSound()
	{
		// The first matching name substring wins, so the order matters. If no substring matches,
		// the inspector strings stay.
		if(name.Contains("45"))
		{
			_soundShot 		= "Colt shot";
			_soundEject 	= "Colt eject";
			_soundReload 	= "Colt reload";
		}
		else
		if(name.Contains("otgun"))
		{
			_soundShot 		= "Shotgun shot";
			_soundEject 	= "Shotgun eject";
			_soundReload 	= "Shotgun reload";
		}
		else
		if(name.Contains("esert"))
		{
			_soundShot 		= "Desert shot";
			_soundEject 	= "Desert eject";
			_soundReload 	= "Desert reload";
		}
		else
		if(name.Contains("p5"))
		{
			_soundShot 		= "Mp5 shot";
			_soundEject 	= "Mp5 eject";
			_soundReload 	= "Mp5 reload";
		}
		else
		if(name.Contains("k-47"))
		{
			_soundShot 		= "AK shot";
			_soundEject 	= "AK-47 eject";
			_soundReload 	= "M-16 reload";
		}
		else
		if(name.Contains("16"))
		{
			_soundShot 		= "M-16 shot";
			_soundEject 	= "M-16 eject";
			_soundReload 	= "M-16 reload";
		}
		else
		if(name.Contains("integrator"))
		{
			_soundShot 		= "Desintegrator shot";
			_soundEject 	= "Desintegrator eject";
			_soundReload 	= "Desintegrator reload";
		}
	}
}
