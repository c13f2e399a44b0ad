/*
 * Moves this object along with the camera. While LeftMove.moveLeft or RightMove.moveRight is set,
 * it shifts 20 units per frame in that direction, but only while the OT view's x lies strictly
 * between -1300 and 1300.
 */
using UnityEngine;

public class MovingAlongCamera : MonoBehaviour
{
	float x;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		float newPosition = transform.position .x;
		if (LeftMove.moveLeft)
		{
			if(OT.view.position.x>-1300){
				if (OT.view.position.x < 1300)
				{
					newPosition = transform.position .x;
					newPosition -= 20;
					transform.position = new Vector2(newPosition, transform.position.y);
				}
			}
		}
		
		if (RightMove.moveRight)
		{
			if (OT.view.position.x<1300)
			{
				if (OT.view.position.x > -1300)
				{
					newPosition = transform.position .x;
					newPosition += 20;
					transform.position = new Vector2(newPosition, transform.position.y);
				}
			}
		}
	}

	void updateAccelerometerPC(){
	}
}
