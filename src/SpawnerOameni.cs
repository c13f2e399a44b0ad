/*
 * Spawns one randomly chosen person sprite after each random delay while spawning is true.
 */
using UnityEngine;
using System.Collections.Generic; //trebuie pentru liste


public class SpawnerOameni : MonoBehaviour {

	public int rate = 5;
	public bool spawning = true;
	Vector3 poz;
	public float timer;
	public static List<int> FilledPos;
	
	private OTSprite _sprite;
	
	private float cnt;
	void Start()
	{
		// Integer Random.Range excludes the upper bound, so the delay is 1 to rate-1 whole
		// seconds; rate 5 gives 1 to 4.
		cnt = Random.Range(1,rate);
		FilledPos = new List<int>(); //initializare lista
	}


	void Update()
	{
		timer+=Time.deltaTime;
		if(timer > cnt && spawning == true)
		{
			// Yields 1 to 5; a 5 matches no case, so that tick creates nothing.
			int nrZombie = Random.Range(1,6);
			Spawn(nrZombie);
			
			cnt = Random.Range(1,rate);
			timer = 0 ;
		}

	}
	
	public void ChangeRate(int a)
	{
		rate = a;
	}
	public void Spawn(int nrZombie)
	{
				switch(nrZombie)
				{
				case 1: _sprite = OT.CreateSprite("Om1");
					break;
				case 2: _sprite = OT.CreateSprite("Om2");
					break;
				case 3: _sprite = OT.CreateSprite("Om3");
					break;
				case 4: _sprite = OT.CreateSprite("Om4");
					break;
				}

	}
	

}
