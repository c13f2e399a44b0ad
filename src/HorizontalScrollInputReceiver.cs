/// <summary>
/// Gives the camera's scroll speed towards each side.
/// </summary>
public interface HorizontalScrollInputReceiver {
	float GetLeftScrollSpeed();
	float GetRightScrollSpeed();
}
