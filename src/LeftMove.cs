/*
 * Scrolls left while held: OnMouseDown clears ArmaAutomata.fire and RightMove.moveRight and sets
 * the shared moveLeft, which mouse up or exit clears. Each frame the object and the OT view step
 * 20 units, not scaled by deltaTime, within the view's ±1300 x range.
 */
using UnityEngine;

public class LeftMove : MonoBehaviour {
	public static bool moveLeft = false;
	private float x;
	// Use this for initialization
	void Start () {
		// Turning it 180 degrees about Y mirrors the object so it faces left.
		transform.Rotate(0, 180, 0);
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (moveLeft)
		{
			if(OT.view.position.x>-1300)
			{
				if (OT.view.position.x < 1300)
				{
					x = transform.position.x;
					x -= 20;
					transform.position = new Vector2(x,transform.position.y);
				}
			}

			// This check reads the view position before the view moves, as the one above does, so
			// the object and the view step together.
			if(OT.view.position.x > -1300)
			{
				x = OT.view.position.x;
				x -= 20;
				OT.view.position = new Vector2(x,0);
			}
		}
		if(RightMove.moveRight)
		{
			if(OT.view.position.x<1300)
			{
				x = transform.position.x;
				x += 20;
				transform.position = new Vector2(x,transform.position.y);
			}
		}
	}

	public void OnMouseDown(){
		ArmaAutomata.fire = false;
		if(RightMove.moveRight){
			RightMove.moveRight = false;}
		moveLeft = true;
	}
	
	public void OnMouseUp(){
		moveLeft = false;
	}
	public void OnMouseExit(){
		moveLeft = false;
	}
}
