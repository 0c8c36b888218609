// Stand-in for the AppLovin ad plug-in: no ad loads, and the failure goes by message to the listener.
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
