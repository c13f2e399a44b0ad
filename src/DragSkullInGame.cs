using UnityEngine;

/// <summary>
/// The pause menu's volume slider: Skull1 sets the music volume, Skull2 the effects volume.
/// </summary>
public class DragSkullInGame : DragSkull {

	protected override void Start () {
		_sprite = GetComponent<OTSprite>();
	}

	/// <summary>
	/// Called when Music or Sound opens the slider: the skull stands where ResumeGame last saw it.
	/// </summary>
	public void begin () {
		float left = GameObject.Find("LeftPositioner").transform.position.x;
		float dif = name.Contains("1") ? ResumeGame.difskull1 : ResumeGame.difskull2;
		_sprite.position = new Vector2(left + dif, _sprite.position.y);
	}

	protected override void setLevel () {
		base.setLevel();
		if (name.Contains("1"))
		{
			SoundControl.musicVolume = soundLevel;
			Game.music.Volume(soundLevel);
		}
		else
		{
			SoundControl.soundVolume = soundLevel;
		}
	}
}
