/*
 * Loads the map at once with a given last and current theme and checks points, filled segments,
 * centring, clicks, the flight and the ways back; Points writes each point as S (selected), L
 * (locked) or O (open), then the filled segment numbers.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MapTests : Fresh
{
	static ScreenMap Map(object init_params, int last = 4, int theme = 2)
	{
		World.player.last_theme = last;
		ThemeManager.CurrentTheme = theme;
		ScreenManager.load_screen(EScreen.map_screen, init_params, false);
		return (ScreenMap)ScreenManager.current;
	}

	static string Points(ScreenMap map)
	{
		return string.Concat(map.points.Select(point => point.IsSelected() ? "S" : point.IsLocked() ? "L" : "O")) + string.Concat(map.line_sprite.filled);
	}

	[Theory]
	[InlineData(null, 4, 2, "OSOOL012 (300, -220, 0) 1.3")]
	[InlineData(false, 5, 5, "OOOOS0123 (-400, 220, 0) 1.3")]
	public void OpeningLocksSelectsFillsAndCentres(object init_params, int last, int theme, string shown)
	{
		ScreenMap map = Map(init_params, last, theme);
		Assert.Equal(shown, Points(map) + " " + map.map_object.target.localPosition + " " + map.map_object.target.localScale.x);
		Assert.True(SoundManager.music == "game_music" && !map.airplane.gameObject.active && !map.lockCollider.enabled);
	}

	[Fact]
	public void ChoosingAnOpenPointLoadsItsThemeALockedOneNothing()
	{
		ScreenMap map = Map(null);
		map.points[4].gameObject.SendMessage("OnClick");
		// Locked point 5 starts no load and keeps the lock off; open point 3 locks the map, sets
		// theme 3 in both places, and the next frame loads slots.
		Assert.False(Application.Frame() || map.lockCollider.enabled);
		map.points[2].gameObject.SendMessage("OnClick");
		Assert.Equal((true, 3, 3), (map.lockCollider.enabled, World.player.current_theme, ThemeManager.CurrentTheme));
		Application.Frame();
		Assert.Equal("slots", Application.loadedLevelName);
	}

	[Fact]
	public void ChoosingTheSelectedPointGoesToSlots()
	{
		ScreenMap map = Map(null);
		map.points[1].gameObject.SendMessage("OnClick");
		Application.Frame();
		Assert.Equal(("slots", false), (Application.loadedLevelName, map.lockCollider.enabled));
	}

	[Fact]
	public void FlightFillsTheNewSegmentThenLoadsSlotsAtOnce()
	{
		World.player.open_theme = true;
		ScreenMap map = Map(true, 4, 3);
		// Flying from theme 3 with last 4 resets the flag, stops music, locks the map and fills
		// only segments 0 and 1; one frame, even with Escape, fills segment 2, selects point 4,
		// sets theme 4, swaps in the game-over effect and finishes loading slots.
		Assert.Equal((false, null, true, "airplane", "OOSOL01"), (World.player.open_theme, SoundManager.music, map.lockCollider.enabled, string.Join(" ", SoundManager.fx), Points(map)));
		Assert.False(Application.Frame(KeyCode.Escape));
		Assert.Equal(("sfx_alchemy_game_over", 4, "OOOSL012", "slots"), (string.Join(" ", SoundManager.fx), ThemeManager.CurrentTheme, Points(map), Application.loadedLevelName));
	}

	[Theory]
	[InlineData("OnBack")]
	[InlineData("on_button_lobby")]
	[InlineData("on_lobby")]
	public void BackAndLobbyButtonsGoToLobby(string message)
	{
		Map(null);
		ScreenManager.current.gameObject.SendMessage(message);
		Application.Frame();
		Assert.Equal("lobby", Application.loadedLevelName);
	}
}
