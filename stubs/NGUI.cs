// Stand-in for the NGUI widget kit: the members the game calls. Nothing is drawn.
using System;
using System.IO;
using System.Linq;
using UnityEngine;

public class UITexture : MonoBehaviour { public Texture mainTexture; }
public class UIDragObject : MonoBehaviour { public Transform target; }

public class Localization
{
	public static Localization instance = new Localization();
	public string currentLanguage = "English";

	/// <summary>"key = value" lines of Localization/[currentLanguage].txt; a missing key gives itself.</summary>
	public string Get(string key)
	{
		string path = Path.Combine(AppContext.BaseDirectory, "Localization", currentLanguage + ".txt");
		string[] pair = File.Exists(path) ? File.ReadLines(path).Select(line => line.Split('=', 2)).FirstOrDefault(p => p[0].Trim() == key && p.Length == 2) : null;
		return pair == null ? key : pair[1].Trim();
	}
}
