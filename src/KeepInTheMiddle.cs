using UnityEngine;


public class KeepInTheMiddle : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Follows the view horizontally each frame while keeping its own height.
		Vector2 pos = new Vector2 (OT.view.position.x, transform.position.y);
		transform.position = pos;
	}

	private void onMouseDown() {
		Debug.Log ("apasat");
	}


}
