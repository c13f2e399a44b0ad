using UnityEngine;

/// <summary>
/// A volume slider: the skull is dragged along x between LeftPositioner and RightPositioner, and
/// soundLevel is where it stands, 0 at the left, 1 at the right.
/// </summary>
public class DragSkull : MonoBehaviour {
	public float soundLevel;
	protected OTSprite _sprite;
	private bool _drag;

	protected virtual void Start () {
		_sprite = GetComponent<OTSprite>();
		// OkSound saves the skull's x under the skull's name.
		if (PlayerPrefs.HasKey(name))
		{
			_sprite.position = new Vector2(PlayerPrefs.GetFloat(name), _sprite.position.y);
		}
		setLevel();
	}

	void Update () {
		if (OT.Touched(_sprite))
		{
			_drag = true;
		}
		if (Input.GetMouseButtonUp(0))
		{
			_drag = false;
		}
		if (_drag)
		{
			_sprite.position = new Vector2(OT.view.mouseWorldPosition.x, _sprite.position.y);
			setLevel();
		}
	}

	protected virtual void setLevel () {
		float left = GameObject.Find("LeftPositioner").transform.position.x;
		float right = GameObject.Find("RightPositioner").transform.position.x;
		_sprite.position = new Vector2(Mathf.Clamp(_sprite.position.x, left, right), _sprite.position.y);
		soundLevel = (_sprite.position.x - left) / (right - left);
	}
}
