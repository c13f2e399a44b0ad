/*
 * Pans the view sideways from device tilt. Update calls updateAccelerometerDevice each frame. That
 * method reads Input.acceleration.x and shifts OT.view.position along x, but only while tilt is
 * past 0.3 either way and x is still inside ±1300.
 */
using UnityEngine;

public class CamMover : MonoBehaviour {

	public static float camMover = 0;
	private HorizontalScrollInputReceiver horizScrollRcv ;
	
	private bool ok1 = false, ok2 = false;
	
	private float x;

	private float hRotation;
	private float vRotation;
	
	float cameraMovementSpeed = 0.02f;
	
	// Use this for initialization
	void Start () {
		horizScrollRcv = new MouseScrollInputRecevier();
	}
	
	// Update is called once per frame
	public void Update () {
			updateAccelerometerDevice();
	}
		
	void updateAccelerometerPC ()
	{
		
			if(Input.mousePosition.x < 200)
			{
				if(OT.view.position.x  > - 1300f)
				{
				x = OT.view.position.x ;
				x -= 10f;

				OT.view.position = new Vector2(x,0);

				}
			}
			
			if(Input.mousePosition.x > 700)
			{
				if(OT.view.position.x < 1300f)
				{
				x = OT.view.position.x ;
				x += 10f;
				
				OT.view.position = new Vector2(x,0);
				}
			}
		
				
	}	
		
		
	void updateAccelerometerDevice (){
		// x is re-read from the view every frame, so moves made elsewhere are kept.
		x = OT.view.position.x ;
			if(Input.acceleration.x > 0.3 &&   x < 1300f ){
				// The step scales with tilt: acceleration 0.5 adds 20. The bound is tested before
				// the step, so x can end slightly past 1300.
				x += 40*Input.acceleration.x ;
				OT.view.position = new Vector2(x,0);
			}
			if(Input.acceleration.x < -0.3 &&  x > - 1300f){
				// Negating both factors keeps this a leftward step, e.g. acceleration -0.5 moves x
				// from 0 to -20.
				x -= (-40)*Input.acceleration.x ;
				OT.view.position = new Vector2(x,0);	
			}
		
	}	
		
}
