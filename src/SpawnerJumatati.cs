using UnityEngine;

public class SpawnerJumatati : MonoBehaviour {

	public int rate = 5;
	public bool spawning = true;
	Vector3 poz;
	public float timer;
	/// <summary>
	/// Shared by every spawner; a slot set to 1 stays taken until its zombie dies or is cleared at
	/// a wave's end, and all are freed when the spawner starts.
	/// </summary>
	public static int[] positions = new int[8];
	private OTSprite _sprite;
	
	private float cnt;

	void Start()
	{
		positions = new int[8];
		// Integer Random.Range excludes the maximum, so the wait is 1 to rate-1 seconds.
		cnt = Random.Range(1,rate);
	}

	void Update()
	{
		timer+=Time.deltaTime;
		if(timer > cnt && spawning == true)
		{
			int nrZombie = Random.Range(1,4);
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
		// Picks slot 1 to 7, so slot 0 is never used; a taken slot skips this spawn without
		// retrying.
		int randpoz = Random.Range(1,8);
			if(positions[randpoz] == 0)
			{
				if(nrZombie == 1)
					_sprite = OT.CreateSprite("ZombieStaticVerde" + randpoz);
				if(nrZombie == 2)
					_sprite = OT.CreateSprite("ZombieStaticMov" + randpoz);
				if(nrZombie == 3)
					_sprite = OT.CreateSprite("ZombieStaticAlbastru" + randpoz);
				positions[randpoz] = 1;
			}
	}
}
