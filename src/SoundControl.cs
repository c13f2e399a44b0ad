/*
 * Plays sounds and music through OTSound, gated by on/off flags, with volumes loaded from
 * PlayerPrefs once when the class is first used.
 */
using UnityEngine;

public static class SoundControl
{
	public static float soundVolume = PlayerPrefs.GetFloat("soundVol");
	public static float musicVolume = PlayerPrefs.GetFloat("musicVol");
	public static bool soundOn = true;
	public static bool musicOn = true;
	public static void PlaySound(string SoundName)
	{
		if(soundOn)
		new OTSound(SoundName).Volume(soundVolume);
	}

	/// <summary>
	/// Gated by soundOn and soundVolume, not the music settings; returns null when sound is off, so
	/// callers must check.
	/// </summary>
	public static OTSound GetMusic(string SoundName)
	{
		if(soundOn)
			return new OTSound(SoundName).Volume(soundVolume - 0.2f).Loop();
		else
			return null;
	}

	public static void PlayLoopSound(string SoundName)
	{
		if(soundOn)
		new OTSound(SoundName).Volume(soundVolume).Loop();
	}

	public static void PlayMusic(string MusicName)
	{
		if(musicOn)
		new OTSound(MusicName).Volume(musicVolume - 0.3f).Loop();
	}

	public static void PlayMusicMute(string MusicName)
	{
		if(musicOn)
		new OTSound(MusicName).Volume(0).Loop();
	}
}
