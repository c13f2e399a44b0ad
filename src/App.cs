using UnityEngine;

public class App : MonoBehaviour {
	
	float t;
	
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () 
	{
		t+=Time.deltaTime;
		// Spawns about twice a second. Time past 0.5 s is dropped, not carried over.
		if(t>0.5f)
		{
			OT.CreateObject("cube");
			t=0;
		}
	}
}
