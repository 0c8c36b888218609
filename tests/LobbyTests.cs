/*
 * Loads the lobby directly and checks its opening setup, ad requests, the Chartboost failure
 * listener and the back button; Lobby sets the player's level first.
 */
using System.Linq;
using System.Reflection;
using ChartboostSDK;
using UnityEngine;
using Xunit;

public class LobbyTests : Fresh
{
	static ScreenLobby Lobby(int level = 1)
	{
		World.player.level = level;
		Application.LoadLevel("lobby");
		return (ScreenLobby)ScreenManager.current;
	}

	[Theory]
	[InlineData(false, "English", "maniacs_logo")]
	[InlineData(true, "English", "indiana_logo")]
	[InlineData(true, "Russian", "indiana_logo_ru")]
	public void OpeningPlaysMusicAndSetsUpLogoPromoAndBanners(bool ok_mobile, string language, string texture)
	{
		World.instance.use_ok_mobile = ok_mobile;
		Localization.instance.currentLanguage = language;
		ScreenLobby lobby = Lobby();
		Transform logo = GameObject.Find("Logo").transform;
		Assert.Equal(("game_music", 1f, lobby.transform), (SoundManager.music, SoundManager.volume, logo.parent));
		// The logo sits at (0, 286, 0) and its texture follows the flags: maniacs_logo without
		// ok_mobile, indiana_logo with it, indiana_logo_ru in Russian.
		Assert.Equal("(0, 286, 0) " + texture, logo.localPosition + " " + logo.GetComponent<UITexture>().mainTexture.name);
		Assert.True(!lobby.promoButton.active && BannerController.CanShowBanner());
		lobby.gameObject.SendMessage("on_button_wheel");
		Assert.Equal(EGameWindow.wnd_wheel_fortune, WindowManager.windows.Single().window);
	}

	[Theory]
	[InlineData(3, 0, 1)]
	[InlineData(2, 0, 0)]
	[InlineData(5, 1, 0)]
	public void OnlyPlayersWithoutPurchasesFromLevel3AskForAnAd(int level, int buys, int calls)
	{
		World.player.purchases = buys;
		// Over 40 loads, Chartboost caches plus AppLovin shows must rise by exactly calls per
		// load, one network per asking load; at the end both must have been used when ads are
		// asked.
		for (int i = 1; i <= 40; i++)
		{
			Lobby(level);
			Assert.Equal(calls * i, Chartboost.cacheRequests + AppLovin.showRequests);
		}
		Assert.Equal(calls == 1, Chartboost.cacheRequests > 0 && AppLovin.showRequests > 0);
	}

	[Theory]
	[InlineData("on_button_map", "map_screen")]
	[InlineData("on_button_museum", "museum")]
	public void ButtonsOpenTheirScreenAndOnlyTheOpenLobbyHearsChartboostFail(string button, string screen)
	{
		FieldInfo listeners = typeof(Chartboost).GetField("didFailToLoadInterstitial", BindingFlags.Static | BindingFlags.NonPublic);
		ScreenLobby lobby = Lobby();
		System.Delegate listener = (System.Delegate)listeners.GetValue(null);
		// The event's delegate must point at this lobby's onFiledChartBoost.
		Assert.Equal((lobby, "onFiledChartBoost"), (listener.Target, listener.Method.Name));
		lobby.gameObject.SendMessage(button);
		Application.Frame();
		// After the button's scene loads, the event must be empty again, so the lobby let go of
		// it.
		Assert.Equal((screen, null), (Application.loadedLevelName, listeners.GetValue(null)));
	}

	[Theory]
	[InlineData(3, "ad - banner quit")]
	[InlineData(2, "banner quit")]
	public void BackClosesAnAdThenShowsOneCachedAdThenTheBannerThenQuits(int level, string steps)
	{
		Lobby(level);
		foreach (string step in steps.Split(' '))
		{
			Chartboost.cached = true;
			Application.Frame(KeyCode.Escape);
			// Cached is set before each press, yet at level 3 only the first shows an ad; the
			// second closes it, the third shows the banner, the fourth quits with the reminder
			// scheduled; level 2 starts at the banner.
			Assert.Equal(step, Chartboost.open ? "ad" : Application.quit && NotificationUtils.scheduled ? "quit" : BannerController._instance.shown ? "banner" : "-");
		}
	}
}
