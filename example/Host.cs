// The start, in the engine's part: builds each screen's scene as its inspector would, applies the
// settings, loads the lobby, then plays each other argument as one input and prints what shows.
using System;
using System.Linq;
using UnityEngine;

public static class Host
{
	public static void RegisterScenes()
	{
		Application.scenes["lobby"] = () => new GameObject("Lobby").AddComponent<ScreenLobby>().promoButton = new GameObject("PromoButton");
		Application.scenes["coins_game"] = () => new GameObject("CoinsGame").AddComponent<ScreenCoinsGame>().gameHandler = new GameObject("CoinDrop").AddComponent<MiniGameDropCoinHandler>();
		Application.scenes["map_screen"] = () =>
		{
			ScreenMap map = new GameObject("Map").AddComponent<ScreenMap>();
			map.map_bg = new GameObject("MapBackground").AddComponent<UITexture>();
			map.map_object = new GameObject("MapDrag").AddComponent<UIDragObject>();
			map.map_object.target = new GameObject("MapContent").transform;
			map.line = new GameObject("Line").AddComponent<BezierLine>();
			map.line.points = new Vector3[5];
			map.points = new SlotMapPoint[5];
			for (int i = 0; i < 5; i++)
			{
				map.points[i] = new GameObject("Point" + (i + 1)).AddComponent<SlotMapPoint>();
				map.points[i].theme = i + 1;
				map.points[i].transform.localPosition = map.line.points[i] = new Vector3(300 * i - 600, i % 2 == 0 ? -260 : 260, 0);
			}
			map.line_sprite = new GameObject("LineSprite").AddComponent<UIBezierLineSprite>();
			map.airplane = new GameObject("Airplane").AddComponent<AirPlaneController>();
			map.lockCollider = new GameObject("Lock").AddComponent<BoxCollider>();
		};
	}

	static void Main(string[] args)
	{
		RegisterScenes();
		string[] inputs = args.Where(arg => !Apply(arg.Split('=')[0], arg.Substring(arg.IndexOf('=') + 1))).ToArray();
		Application.LoadLevel("lobby");
		Console.WriteLine(Status());
		foreach (string input in inputs.TakeWhile(input => !Application.quit))
		{
			Play(input.Split('='));
			Console.WriteLine(Status());
		}
	}

	static bool Apply(string setting, string value)
	{
		switch (setting)
		{
			case "level": World.player.level = int.Parse(value); return true;
			case "buys": World.player.purchases = int.Parse(value); return true;
			case "last": World.player.last_theme = int.Parse(value); return true;
			case "theme": World.player.current_theme = ThemeManager.CurrentTheme = int.Parse(value); return true;
			case "ok_mobile": World.instance.use_ok_mobile = bool.Parse(value); return true;
			case "language": Localization.instance.currentLanguage = value; return true;
		}
		return false;
	}

	static T Find<T>() where T : Component { return (T)UnityEngine.Object.FindObjectOfType(typeof(T)); }
	static string OnOff(bool value) { return value ? "on" : "off"; }

	static void Play(string[] input)
	{
		ScreenMap map = Find<ScreenMap>();
		switch (input[0])
		{
			case "back": break;
			case "start": WindowManager.close_window(WindowManager.windows.Last()); break;
			case "coins": ScreenManager.load_screen(EScreen.coins_game, new UIGamePanelHandler { collectSum = int.Parse(input[1]) }); break;
			case "fly":
				World.player.open_theme = true;
				ScreenManager.load_screen(EScreen.map_screen, true);
				break;
			case "point":
				if (!map.lockCollider.enabled)
				{
					map.points[int.Parse(input[1]) - 1].gameObject.SendMessage("OnClick");
				}
				break;
			default: Find<ScreenBase>()?.gameObject.SendMessage(input[0]); break;
		}
		for (bool loading = Application.Frame(input[0] == "back" ? KeyCode.Escape : KeyCode.None); loading; loading = Application.Frame())
		{
		}
	}

	static string Status()
	{
		string line = $"{Application.loadedLevelName}: music {(SoundManager.music == null ? "off" : SoundManager.music + " at " + SoundManager.volume)}, theme {ThemeManager.CurrentTheme}, sounds [{string.Join(", ", SoundManager.fx)}], windows [{string.Join(", ", WindowManager.windows.Select(window =>
			window.window + (window.init_params is AnimPopupSettings popup ? $" {popup.windowSize.x}x{popup.windowSize.y} \"{popup.buttonText}\" \"{popup.windowText}\"" : "") + (window.modal ? " modal" : "")))}]";
		ScreenLobby lobby = Find<ScreenLobby>();
		ScreenMap map = Find<ScreenMap>();
		ScreenCoinsGame coins = Find<ScreenCoinsGame>();
		if (lobby != null)
		{
			GameObject logo = GameObject.Find("Logo");
			line += $"; logo {logo.GetComponent<UITexture>().mainTexture.name} at {logo.transform.localPosition}, promo button {OnOff(lobby.promoButton.active)}, banner {OnOff(BannerController._instance.shown)}, reminder {OnOff(NotificationUtils.scheduled)}, ads asked: chartboost {ChartboostSDK.Chartboost.cacheRequests}, applovin {AppLovin.showRequests}";
		}
		if (map != null)
		{
			line += $"; points [{string.Join(" ", map.points.Select(p => p.theme + (p.IsSelected() ? " selected" : p.IsLocked() ? " locked" : " open")))}], filled segments [{string.Join(" ", map.line_sprite.filled)}], map at {map.map_object.target.localPosition} scale {map.map_object.target.localScale.x}, lock {OnOff(map.lockCollider.enabled)}, airplane {OnOff(map.airplane.gameObject.active)}";
		}
		if (coins != null)
		{
			line += $"; coin game sum {coins.gameHandler.sum}, started {OnOff(coins.gameHandler.started)}";
		}
		return line + (Application.quit ? "; quit" : "");
	}
}
