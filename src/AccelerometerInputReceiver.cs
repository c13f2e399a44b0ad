/*
 * Reports a fixed scroll speed of 10 for both left and right.
 */
using UnityEngine;

public class AccelerometerInputReceiver : HorizontalScrollInputReceiver {

	public AccelerometerInputReceiver () {
	
	}
	
	public float GetLeftScrollSpeed()
	{
		return 10f;
	}
	
	public float GetRightScrollSpeed()
	{
		return 10f;
	}
}
