/*
 * Each frame picks the touched Om, Zombie or Cladire with the lowest z, then clears every touched
 * flag. It damages that zombie, kills that Om, or for a building only starts the cooldown, each
 * gated by the gun checks and the 0.2-second wait.
 */
using UnityEngine;
using System.Collections;

public class KillingControl : MonoBehaviour {
	
	public string nume;
	/// <summary>
	/// Reset to 99 at the end of each frame, so only targets with z below 99 are chosen.
	/// </summary>
	public float minPoz = 99;
	bool wait;
	/// <summary>
	/// zsauo true marks a zombie, csaualt true a building; both false means an Om.
	/// </summary>
	bool zsauo;
	bool csaualt;
	public ScoreOnHUDManager scoreManager;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		Zombie[] zombies = FindObjectsOfType(typeof(Zombie)) as Zombie[];
		Om[] oameni = FindObjectsOfType(typeof(Om)) as Om[];
		Cladire[] cladiri = FindObjectsOfType(typeof(Cladire)) as Cladire[];
		foreach(Om om in oameni)
		{
			if (om.atins )
			{
				// Strict less-than means a later type replaces an earlier pick only with a
				// strictly lower z.
				if (om.transform.position.z < minPoz )
				{
					minPoz = om.transform.position.z;
					nume = om.name;
					zsauo = false;
					csaualt = false;
				}
			}
		}
		foreach(Zombie zombie in zombies)
		{
			if (zombie.atins)
			{
				if (zombie.transform.position.z < minPoz)
				{
					minPoz = zombie.transform.position.z;
					nume = zombie.name;
					zsauo = true;
					csaualt = false;
				}
			}
		}
		foreach(Cladire cladire in cladiri)
		{
			if (cladire.atins)
			{
				if (cladire.transform.position.z < minPoz)
				{
					minPoz = cladire.transform.position.z;
					nume = cladire.name;
					zsauo = false;
					csaualt = true;
				}
			}
		}
		// Flags are cleared after selection, so a target must be touched again to be picked next
		// frame.
		foreach (Cladire cladire in cladiri)
		{
			cladire.atins = false;
		}
		foreach(Om om in oameni)
		{
			om.atins = false;
		}
		foreach(Zombie zomb in zombies)
		{
			zomb.atins = false;
		}
		if (zsauo && !csaualt)
		{
			foreach(Zombie zomb in zombies)
			{
				if (zomb.name.Equals(nume))
				{	
					zomb.enableDmg = true;
					if (!Arma.waitActiveGun || ArmaAutomata.fire)
					{
						if (!wait)
						{
							zomb.getDamage();
							
							StartCoroutine(Wait());
						}
					}
				}
			}
		}
		else if (!zsauo && !csaualt)
		{
			foreach(Om om in oameni)
			{
				if (om.name.Equals(nume))
				{
					if (!Arma.waitActiveGun || ArmaAutomata.fire)
					{
						if (!wait)
						{
							om.Die();
						
							StartCoroutine(Wait());
						}
					}
				}
			}
		}
		else if (!zsauo && csaualt)
		{
			foreach(Cladire cladire in cladiri)
			{
				if (cladire.name.Equals(nume))
				{
					if (!Arma.waitActiveGun || ArmaAutomata.fire)
					{
						if (!wait)
						{
							
							StartCoroutine(Wait());
						}
					}
				}
			}
		}
		minPoz = 99;
		nume = string.Empty;
	}
			/// <summary>
			/// StartCoroutine runs this up to the yield at once, so wait is already true for later
			/// same-name matches.
			/// </summary>
			IEnumerator Wait()
			{
				wait = true;
				yield return new WaitForSeconds(0.2f);
				wait = false;
			}
}
