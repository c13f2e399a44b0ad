using UnityEngine;


public class KeepInTheMiddle : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Follows the view horizontally each frame while keeping its own height.
		transform.position = new Vector2 (OT.view.position.x, transform.position.y);
	}

	private void onMouseDown() {
		Debug.Log ("apasat");
	}


}
