/*
 * Keeps hover state in the static flag topA, which is true on each frame the pointer is over this
 * object and false after it leaves, and logs each update.
 */
using UnityEngine;



public class top : MonoBehaviour {

	private OTSprite sprite;
	public static bool topA=false;

	void Start () {
		sprite = GetComponent<OTSprite> ();
	}

	void Update () {

	}
	void OnMouseOver(){

		topA = true;
		Debug.Log (topA);

	}
	void OnMouseExit(){
		
		topA = false;
		Debug.Log (topA);
		
	}
}
