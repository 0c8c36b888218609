/*
 * Coin-drop mini game screen. Init takes the game panel handler, passes its collected sum to the
 * game handler, resets the panel's counter, then shows a start popup.
 */
using UnityEngine;

public class ScreenCoinsGame : ScreenBase 
{
	public MiniGameDropCoinHandler gameHandler;

	private static ScreenCoinsGame instance;

	public override EScreen GetScreenType()
	{
		return EScreen.coins_game;
	}
	
	public override string GetBackGroungClipName(){
		return "coin_theme";
		
	}
	
	public override float GetBackGroungVolume(){
		return 0.4f;
	}

	/// <summary>
	/// Empty override, so back does nothing on this screen.
	/// </summary>
	public override void OnBack()
	{
	}
	public override void Init(object init_params)
	{
		instance = this;
		gameHandler.Init((init_params as UIGamePanelHandler).collectSum);
		(init_params as UIGamePanelHandler).ResetCouner();
		
		AnimPopupSettings animSetting = new AnimPopupSettings();
		animSetting.windowSize = new Vector2(660, 300);
		animSetting.buttonText = Localization.instance.Get("btn_start");
		animSetting.windowText = Localization.instance.Get("lbl_coin_game_welcome");
		
		// OnStartPress is the popup callback, so the game begins only after the player presses
		// start.
		WindowManager.show_modal_window(EGameWindow.wnd_anim_popup, animSetting, OnStartPress);
	}
	
	private void OnStartPress(WindowData wd)
	{
		gameHandler.Go();
		
	}
	
	public static void StartGame()
	{
		
	}
}
