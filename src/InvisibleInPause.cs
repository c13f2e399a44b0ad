using UnityEngine;

public class InvisibleInPause : MonoBehaviour {

	GUIText target;
	OTSprite sp;
	
	// Use this for initialization
	void Start () {
		
		target = gameObject.GetComponent<GUIText>();
		sp = gameObject.GetComponent<OTSprite>();
	}
	
	// Update is called once per frame
	void Update () {
		// Only a full pause (timeScale exactly 0) hides the sprite; slow motion keeps it visible.
		if (Time.timeScale == 0)
		{
			if (sp != null)
			{
				sp.GetComponent<Renderer>().enabled = false;
			}
		}
		else 
		{
			if (sp != null)
			{
				sp.GetComponent<Renderer>().enabled = true;
			}
		}
	}
}
