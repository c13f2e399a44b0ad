using UnityEngine;

/// <summary>
/// The wave clock: its width shrinks with the time left, from its full width at origTime.
/// </summary>
public class TimeLeftBar : MonoBehaviour {
	public int origTime;
	public int timeLeft;
	private OTSprite _sprite;
	private float _fullWidth;

	void Start () {
		_sprite = GetComponent<OTSprite>();
		_fullWidth = _sprite.size.x;
	}

	public void minusTime () {
		_sprite.size = new Vector2(_fullWidth * Mathf.Max(timeLeft, 0) / origTime, _sprite.size.y);
	}
}
