/*
 * Moves the gun and the camera view while its sprite is held down. A press clears
 * ArmaAutomata.fire and LeftMove.moveLeft, so only one direction is active, and release or exit
 * clears moveRight.
 */
using UnityEngine;

//Class to move gun right
public class RightMove : MonoBehaviour {

	
	Vector2 _mousePos;
	Vector3 _screenPos;
	OTSprite _sprite;

	public OTSprite fire;
	float x;
	public static bool moveRight=false;
	GameOver armaObj;
	ArmaAutomata arma;
	// Use this for initialization
	void Start () {
		
		_sprite=GetComponent<OTSprite>();
		x=transform.position.x;
	}
	
	// Update is called once per frame
	void Update () {

		// movement
		if(RightMove.moveRight==true) {
			// Checked before the step, so a view at x 1290 still moves to 1310.
			if(OT.view.position.x<1300){
				x = transform.position.x;
				x=x+20;
				transform.position=new Vector2(x, transform.position.y);
			}
			
			if(OT.view.position.x<1300){
				x=OT.view.position.x;
				x=x+20;
				// The view's y is reset to 0 on every right step.
				OT.view.position=new Vector2(x, 0);
			}
		}
		
		if(LeftMove.moveLeft==true) {
			if(OT.view.position.x>-1300){
				x = transform.position.x;
				x=x-20;
				transform.position=new Vector2(x, transform.position.y);
			}
			
		}

	}
	
	public void OnMouseDown(){
		ArmaAutomata.fire=false;
		if(LeftMove.moveLeft==true)
			LeftMove.moveLeft=false;
		RightMove.moveRight=true;

	}
	
	public void OnMouseUp(){
		RightMove.moveRight=false;
	}
	
	public void OnMouseExit(){
		RightMove.moveRight=false;
	}
}
