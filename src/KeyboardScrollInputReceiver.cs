using UnityEngine;

/// <summary>
/// DO NOT USE. USE MouseScrollInputReceiver
///Besides making no sense the idea of having an equivalent for mouse used with keybard input, the class is totally wrong implemented.
/// </summary>
public class KeyboardScrollInputReceiver : HorizontalScrollInputReceiver
{
	/// <summary>
	/// Never read.
	/// </summary>
	private bool ok1 = false, ok2 = false;

	public KeyboardScrollInputReceiver()
	{
		
	}
	
	public float GetLeftScrollSpeed()
	{
		return 0f;
	}
	
	public float GetRightScrollSpeed()
	{
		return 0f;
	}
}
