/*
 * Destroys the object that carries its OTAnimation 0.35 seconds after Start, using a coroutine
 * that keeps waitActive set during the delay.
 */
using UnityEngine;
using System.Collections;

public class KillAfterAnimation : MonoBehaviour 
{
	AnimatedTextureExtendedUV AT;

	private int index;
	OTAnimation _sprite;
	bool waitActive;

	void Start()
	{
		_sprite = GetComponent <OTAnimation>();
		StartCoroutine(Wait());
	}

	// Update is called once per frame
	void Update () 
	{
	}

	IEnumerator Wait()
	{
		waitActive = true;
		yield return new WaitForSeconds(0.35f);
		Destroy(_sprite.gameObject);
		waitActive = false;
	}
}
