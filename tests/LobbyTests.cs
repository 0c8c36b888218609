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

	[Fact]
	public void OpeningPlaysMusicAndSetsUpLogoPromoAndBanners()
	{
		ScreenLobby lobby = Lobby();
		Transform logo = GameObject.Find("Logo").transform;
		Assert.Equal(("game_music", 1f), (SoundManager.music, SoundManager.volume));
		Assert.Same(lobby.transform, logo.parent);
		Assert.Equal("(0, 286, 0) maniacs_logo", logo.localPosition + " " + logo.GetComponent<UITexture>().mainTexture.name);
		Assert.False(lobby.promoButton.active);
		Assert.True(BannerController.CanShowBanner());
	}

	[Theory]
	[InlineData("English", "indiana_logo")]
	[InlineData("Russian", "indiana_logo_ru")]
	public void OkMobileLogoFollowsLanguage(string language, string logo)
	{
		World.instance.use_ok_mobile = true;
		Localization.instance.currentLanguage = language;
		Lobby();
		Assert.Equal(logo, GameObject.Find("Logo").GetComponent<UITexture>().mainTexture.name);
	}

	[Theory]
	[InlineData(3, 0, 1)]
	[InlineData(2, 0, 0)]
	[InlineData(5, 1, 0)]
	public void OnlyPlayersWithoutPurchasesFromLevel3AskForAnAd(int level, int buys, int calls)
	{
		World.player.purchases = buys;
		for (int i = 1; i <= 40; i++)
		{
			Lobby(level);
			Assert.Equal(calls * i, Chartboost.cacheRequests + AppLovin.showRequests);
		}
		Assert.Equal(calls == 1, Chartboost.cacheRequests > 0 && AppLovin.showRequests > 0);
	}

	[Fact]
	public void ChartboostFailureReachesOnlyTheOpenLobby()
	{
		ScreenLobby lobby = Lobby();
		System.Delegate[] listeners = Listeners();
		Assert.Equal((lobby, "onFiledChartBoost"), (listeners.Single().Target, listeners.Single().Method.Name));
		lobby.gameObject.SendMessage("on_button_map");
		Application.Frame();
		Assert.IsType<ScreenMap>(ScreenManager.current);
		Assert.Empty(Listeners());
	}

	static System.Delegate[] Listeners()
	{
		object field = typeof(Chartboost).GetField("didFailToLoadInterstitial", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
		return field == null ? new System.Delegate[0] : ((System.Delegate)field).GetInvocationList();
	}

	[Fact]
	public void WheelAndMuseumButtons()
	{
		GameObject lobby = Lobby().gameObject;
		lobby.SendMessage("on_button_wheel");
		Assert.Equal(EGameWindow.wnd_wheel_fortune, WindowManager.windows.Single().window);
		lobby.SendMessage("on_button_museum");
		Application.Frame();
		Assert.Equal("museum", Application.loadedLevelName);
	}

	[Fact]
	public void BackClosesAdThenShowsOneCachedAdThenBannerThenQuits()
	{
		Lobby(3);
		Chartboost.cached = true;
		Application.Frame(KeyCode.Escape);
		Assert.True(Chartboost.open);
		Application.Frame(KeyCode.Escape);
		Assert.False(Chartboost.open || BannerController._instance.shown);
		Chartboost.cached = true;
		Application.Frame(KeyCode.Escape);
		Assert.True(BannerController._instance.shown && !Chartboost.open && !Application.quit);
		Application.Frame(KeyCode.Escape);
		Assert.True(NotificationUtils.scheduled && Application.quit);
	}

	[Fact]
	public void BackWithoutAdsShowsBannerThenQuits()
	{
		Lobby(2);
		Chartboost.cached = true;
		Application.Frame(KeyCode.Escape);
		Assert.True(BannerController._instance.shown && !Chartboost.open && !Application.quit);
		Application.Frame(KeyCode.Escape);
		Assert.True(NotificationUtils.scheduled && Application.quit);
	}
}
