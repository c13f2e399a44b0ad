using UnityEngine;


/// <summary>
///Handles cam movement when using a mousepad. NOTE: mouse position is used to determine camera movement and speed. There's no "right" mouse movement sym on a mouse.
/// </summary>
public class MouseScrollInputRecevier : HorizontalScrollInputReceiver
{
	private bool ok1 = false, ok2 = false;

	public MouseScrollInputRecevier()
	{
		
	}
	
	/// <summary>
	/// Both ranges return x - 200, so the result is negative at the left edge and positive at the
	/// right edge.
	/// </summary>
	public float GetLeftScrollSpeed()
	{
		if(Input.mousePosition.x < 200){
			if(Input.mousePosition.x > -300){
				return Input.mousePosition.x - 200;
			}
		}
		// Between 1000 and 1400 this returns from 800 to 1200.
		if(Input.mousePosition.x > 1000){
			if(Input.mousePosition.x < 1400){
				return Input.mousePosition.x - 200;
			}
		}
	
		return 0f;
	}
	
	/// <summary>
	/// Like GetLeftScrollSpeed, but offset by +200.
	/// </summary>
	public float GetRightScrollSpeed()
	{
		if(Input.mousePosition.x < 200){
			if(Input.mousePosition.x > -300){
				return Input.mousePosition.x + 200;
			}
		}
		
		if(Input.mousePosition.x > 1000){
			if(Input.mousePosition.x < 1400){
				return Input.mousePosition.x+ 200;
			}
		}
	
		return 0f;
	}
}
