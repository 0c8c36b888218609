// The start: plays the engine's part.
using System;
using System.Linq;
using UnityEngine;

public static class Host
{
	public static void RegisterScenes()
	{
		// Each scene builder runs inside Application.LoadLevel after the old objects are cleared
		// and before Start is sent, so the fields set here are ready for Start.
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
				// One vector sets both the point's position and line point i, so the route runs
				// through the points: i = 0 gives (-600, -260, 0), i = 1 gives (-300, 260, 0), i =
				// 4 gives (600, -260, 0).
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
		// ToArray applies the settings before the lobby loads, so its Start sees them; the other
		// arguments stay, in order, as play inputs.
		string[] inputs = args.Where(arg => !Apply(arg.Split('='))).ToArray();
		Application.LoadLevel("lobby");
		Console.WriteLine(Status());
		foreach (string input in inputs.TakeWhile(input => !Application.quit))
		{
			Play(input.Split('='));
			Console.WriteLine(Status());
		}
	}

	/// <summary>
	/// TryParse leaves value at 0 when the last part is no number, and an argument without "="
	/// reads its key as its value; unknown keys return false so the argument becomes a play input.
	/// </summary>
	static bool Apply(string[] setting)
	{
		int value;
		int.TryParse(setting.Last(), out value);
		switch (setting[0])
		{
			case "level": World.player.level = value; return true;
			case "buys": World.player.purchases = value; return true;
			case "last": World.player.last_theme = value; return true;
			// Sets both theme values directly, not through set_theme, so no change event fires.
			case "theme": World.player.current_theme = ThemeManager.CurrentTheme = value; return true;
			case "ok_mobile": World.instance.use_ok_mobile = setting.Last() == "true"; return true;
			case "language": Localization.instance.currentLanguage = setting.Last(); return true;
		}
		return false;
	}

	static T Find<T>() where T : Component { return (T)UnityEngine.Object.FindObjectOfType(typeof(T)); }

	static void Play(string[] input)
	{
		switch (input[0])
		{
			case "back": break;
			// Needs an open window; closing the newest one also runs its callback.
			case "start": WindowManager.close_window(WindowManager.windows.Last()); break;
			case "coins": ScreenManager.load_screen(EScreen.coins_game, new UIGamePanelHandler { collectSum = int.Parse(input[1]) }); break;
			case "point":
				ScreenMap map = Find<ScreenMap>();
				// Clicks only while the map's lock collider is off; numbers are 1-based, so
				// "point=3" clicks points[2].
				if (!map.lockCollider.enabled)
				{
					map.points[int.Parse(input[1]) - 1].gameObject.SendMessage("OnClick");
				}
				break;
			case "fly":
				World.player.open_theme = true;
				ScreenManager.load_screen(EScreen.map_screen, true);
				break;
			// Other inputs go as messages to the first live ScreenBase, if any.
			default: Find<ScreenBase>()?.gameObject.SendMessage(input[0]); break;
		}
		// Only back's first frame carries Escape; frames repeat while a load is pending, so each
		// input ends on a settled scene.
		for (bool loading = Application.Frame(input[0] == "back" ? KeyCode.Escape : KeyCode.None); loading; loading = Application.Frame())
		{
		}
	}

	static string Status()
	{
		string line = $"{Application.loadedLevelName}: music {SoundManager.music ?? "off"} {SoundManager.volume}, theme {ThemeManager.CurrentTheme}, sounds [{string.Join(" ", SoundManager.fx)}], windows [{string.Join(" ", WindowManager.windows.Select(window =>
			window.window + (window.init_params is AnimPopupSettings popup ? $" {popup.windowSize.x}x{popup.windowSize.y} {popup.buttonText}/{popup.windowText}" : "") + (window.modal ? " modal" : "")))}]";
		// Added only when a lobby is live; the logo read is the first live UITexture.
		if (Find<ScreenLobby>() is ScreenLobby lobby && Find<UITexture>() is UITexture logo)
		{
			line += $"; logo {logo.mainTexture.name} {logo.transform.localPosition}, promo {lobby.promoButton.active}, banner {BannerController._instance.shown}, reminder {NotificationUtils.scheduled}, ads asked: chartboost {ChartboostSDK.Chartboost.cacheRequests} applovin {AppLovin.showRequests}";
		}
		if (Find<ScreenMap>() is ScreenMap map)
		{
			line += $"; points [{string.Join(" ", map.points.Select(p => p.IsSelected() ? "selected" : p.IsLocked() ? "locked" : "open"))}], filled [{string.Join(" ", map.line_sprite.filled)}], map {map.map_object.target.localPosition} x{map.map_object.target.localScale.x}, lock {map.lockCollider.enabled}, airplane {map.airplane.gameObject.active}";
		}
		if (Find<MiniGameDropCoinHandler>() is MiniGameDropCoinHandler coins)
		{
			line += $"; coins {coins.sum}, started {coins.started}";
		}
		return line + (Application.quit ? "; quit" : "");
	}
}
