/*
 * Clicking an enemy's sprite calls Die, which raises Died for listeners; overrides of Die raise it
 * only through OnDeath.
 */
using UnityEngine;

public class Enemy : MonoBehaviour 
{	
	public event DeathEventHandler Died;
	protected int _flipPointLeft, _flipPointRight;
	public OTSprite sprite;
			
	public void Start ()
	{
		sprite = GetComponent<OTSprite>();
	}

	public void Update()
	{
		if (sprite.clicked) 
		{
			Die();
		}
	}


	public virtual void Die()
	{
		OnDeath ();
	}
		
	protected void OnDeath()
	{	
		if (Died != null)
			Died();
	}
}
