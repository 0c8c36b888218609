// Stand-in for the AppLovin ad plug-in. No ad loads here: each interstitial fails, and the failure goes
// by message to the listener object, as the plug-in reports its events.
using UnityEngine;

public class AppLovin
{
	static string listener;
	public static int showRequests;

	public static void SetUnityAdListener(string name) { listener = name; }

	public static void ShowInterstitial()
	{
		showRequests++;
		GameObject.Find(listener).SendMessage("onAppLovinEventReceived", "LOADFAILED");
	}
}
