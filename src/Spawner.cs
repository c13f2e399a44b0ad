/*
 * Spawns zombies one at a time after random pauses until numberOf have been made. Level sets rate
 * and numberOf right after creating the spawner, before its Start runs, so the first pause already
 * uses those values. Spawn picks one of fifteen prototypes from two random draws.
 */
using UnityEngine;
using System.Collections.Generic;

public class Spawner : MonoBehaviour {
	
	public int rate = 5;
	public bool spawning = true;
	private Vector3 poz;
	public float timer;
	private float cnt;
	public int numberOf;
	public static List<int> FilledPos;
	public int zombieCounter;
	
	private OTSprite _sprite;
	
	void Start () {
		
		// Integer Random.Range excludes its maximum, so rate 15 gives a pause of 1 to 14 seconds.
		cnt = Random.Range (1, rate);
		// The list is static, so each spawner's Start replaces the list shared by all spawners.
		FilledPos = new List<int>();
	}

	void Update () {
		
		
		timer += Time.deltaTime;
		if(zombieCounter < numberOf && timer > cnt && spawning){
			int nrZombie = Random.Range(1,6);
			// Counts spawns made, not zombies alive, so kills never free room for more.
			zombieCounter ++;
			Spawn(nrZombie);
			cnt = Random.Range(1,rate);
			timer = 0;

		}
		
		
	}
	
	public void ChangeRate(int a) {
		rate = a;
	}
	
	public void Spawn(int nrZombie) {
		// A draw of 2 selects prototypes 1–5, 3 selects 6–10, and 1 selects 11–15. nrZombie 1–4
		// then picks within the group, and 5 takes the default; for example 3 and 4 give
		// ZombieSurvival9.
		int randomSpeed = Random.Range (1, 4);
		
		if (randomSpeed == 2) {
			switch (nrZombie) {
			case (1):		
				_sprite = OT.CreateSprite ("ZombieSurvival1");
				break;
			case (2):
				_sprite = OT.CreateSprite ("ZombieSurvival2");
				
				break;
			case (3):
				_sprite = OT.CreateSprite ("ZombieSurvival3");
				break;
			case (4):
				_sprite = OT.CreateSprite ("ZombieSurvival4");
				break;
			default:
				_sprite = OT.CreateSprite ("ZombieSurvival5");
				break;
				
			}
			
		}
		
		else if (randomSpeed == 3) {
			switch (nrZombie) {
			case (1):		
				_sprite = OT.CreateSprite ("ZombieSurvival6");
				break;
			case (2):
				_sprite = OT.CreateSprite ("ZombieSurvival7");
				
				break;
			case (3):
				_sprite = OT.CreateSprite ("ZombieSurvival8");
				break;
			case (4):
				_sprite = OT.CreateSprite ("ZombieSurvival9");
				break;
			default:
				_sprite = OT.CreateSprite ("ZombieSurvival10");
				break;
				
			}
		} else {
			switch (nrZombie) {
			case (1):		
				_sprite = OT.CreateSprite ("ZombieSurvival11");
				break;
			case (2):
				_sprite = OT.CreateSprite ("ZombieSurvival12");
				
				break;
			case (3):
				_sprite = OT.CreateSprite ("ZombieSurvival13");
				break;
			case (4):
				_sprite = OT.CreateSprite ("ZombieSurvival14");
				break;
			default:
				_sprite = OT.CreateSprite ("ZombieSurvival15");
				break;
				
			}
		}
	}
}
