/*
 * Loads the coin screen at once with a panel holding 250: the game must take 250 while the panel
 * resets to 0, coin_theme music plays at 0.4 and one modal 660x300 popup waits; closing it runs
 * its callback, which must start the game. Russian shows raw keys, which Localization.Get returns
 * when it finds no value.
 */
using System.Linq;
using Xunit;

public class CoinsGameTests : Fresh
{
	[Theory]
	[InlineData("English", "Start/Catch the falling coins!")]
	[InlineData("Russian", "btn_start/lbl_coin_game_welcome")]
	public void OpensSeededWithThePanelSumAndStartsOnThePopupButton(string language, string texts)
	{
		Localization.instance.currentLanguage = language;
		UIGamePanelHandler panel = new UIGamePanelHandler { collectSum = 250 };
		ScreenManager.load_screen(EScreen.coins_game, panel, false);
		MiniGameDropCoinHandler game = ((ScreenCoinsGame)ScreenManager.current).gameHandler;
		WindowData popup = WindowManager.windows.Single();
		AnimPopupSettings settings = (AnimPopupSettings)popup.init_params;
		Assert.Equal(("coin_theme", 0.4f, 250, 0, false), (SoundManager.music, SoundManager.volume, game.sum, panel.collectSum, game.started));
		Assert.Equal("wnd_anim_popup True 660x300 " + texts, $"{popup.window} {popup.modal} {settings.windowSize.x}x{settings.windowSize.y} {settings.buttonText}/{settings.windowText}");
		WindowManager.close_window(popup);
		Assert.True(game.started && game.sum == 250 && WindowManager.windows.Count == 0);
	}
}
