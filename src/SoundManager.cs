/*
 * PlayBackgroundMusic copies the clip name and volume from the first live ScreenBase; fx lists
 * playing effects, where PlayFX appends even a repeat and StopFX removes only the first match.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>No audio device here: it keeps what plays as plain state.</summary>
public class SoundManager
{
	public static string music;
	public static float volume;
	public static List<string> fx = new List<string>();

	public static void PlayBackgroundMusic()
	{
		ScreenBase screen = (ScreenBase)Object.FindObjectOfType(typeof(ScreenBase));
		music = screen.GetBackGroungClipName();
		volume = screen.GetBackGroungVolume();
	}

	public static void StopBgMusic() { music = null; }
	public static void PlayFX(string name) { fx.Add(name); }
	public static void StopFX(string name) { fx.Remove(name); }
}
