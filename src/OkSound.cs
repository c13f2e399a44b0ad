/*
 * When its sprite is touched, it copies every DragSkull's soundLevel into SoundControl and
 * PlayerPrefs. A skull whose name contains "1" sets the music volume and saves its x as Skull1,
 * and any other skull sets the sound volume and Skull2.
 */
using UnityEngine;

public class OkSound : MonoBehaviour
{
	OTSprite _sprite;
	// Use this for initialization
	void Start ()
	{
		_sprite = gameObject.GetComponent<OTSprite>();

	}
	
	// Update is called once per frame
	void Update ()
	{
	
		if(OT.Touched(_sprite))
		{
			DragSkull[] skull = FindObjectsOfType(typeof(DragSkull)) as DragSkull[];
			foreach(DragSkull sk in skull)
			{
				if(sk.name.Contains("1"))
				{
					SoundControl.musicVolume = sk.soundLevel;
					PlayerPrefs.SetFloat("Skull1",sk.GetComponent<OTSprite>().position.x);
					// musicVol is the value the intro screen reads back each frame for its music.
					PlayerPrefs.SetFloat("musicVol",sk.soundLevel);
					PlayerPrefs.Save();
				}
				else
				{

					SoundControl.soundVolume = sk.soundLevel;
					PlayerPrefs.SetFloat("Skull2",sk.GetComponent<OTSprite>().position.x);
					PlayerPrefs.SetFloat("soundVol",sk.soundLevel);
					PlayerPrefs.Save();
				}
			}
		}
	}
}
