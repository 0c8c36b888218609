/*
 * Lobby screen that, on Start, builds a downloaded logo, promo and banners, then picks a
 * Chartboost or AppLovin interstitial at even odds. Ads only appear for players with zero
 * purchases at level 3 or above. Back tries Chartboost first, then a banner, else starts
 * notifications and quits.
 */
using UnityEngine;
using ChartboostSDK;
public class ScreenLobby : ScreenBase 
{
    public GameObject promoButton;
    public override EScreen GetScreenType()
    {
        return EScreen.lobby;
    }

    public override void Start()
    {
        base.Start();

        // Removed in OnDestroy, so the static event stops calling a destroyed lobby.
        Chartboost.didFailToLoadInterstitial+= onFiledChartBoost;
        InitLogo();
        InitPromo();
        InitBanners();

        // The int overload excludes 100, so 0–49, 50 of 100 values, choose Chartboost.
        int random = Random.Range(0, 100);
        if(random < 50)
        {  
            ShowChartBoost();
        }
        else
        {
            ShowAppLovin();
        }

        
        
    }

    void OnDestroy()
    {
        Chartboost.didFailToLoadInterstitial-= onFiledChartBoost;
        
    }

    void InitLogo()
    {
        GameObject logo_go = new GameObject("Logo");
        logo_go.transform.parent = transform;
        logo_go.transform.localPosition = new Vector3(0, 286, 0);
        logo_go.AddComponent<UITexture>();
        UITextureDownloader logo = logo_go.AddComponent<UITextureDownloader>();
        logo.transparent = true;
        logo.use_pixel_perfect = true;
        logo.texture_name = "maniacs_logo";
        // Under use_ok_mobile, English gets one logo and every other language the _ru one.
        if (World.instance.use_ok_mobile)
        {
            if (Localization.instance.currentLanguage == "English")
            {
                logo.texture_name = "indiana_logo";
            }
            else
            {
                logo.texture_name = "indiana_logo_ru";
            }
        }
        logo.Download();
    }

    void InitPromo()
    {
        PromoController.Init(promoButton);
    }

    void InitBanners()
    {
        BannerController.Init();
    }

    void on_button_map()
    {
    	ScreenManager.load_screen(EScreen.map_screen);
    }
    
    void on_button_museum()
    {
    	ScreenManager.load_screen(EScreen.museum);
    }
	
	void on_button_bonus()
    {
    }

    void on_button_wheel()
    {
        WindowManager.show_window(EGameWindow.wnd_wheel_fortune, null, null);
	}

    void ShowChartBoost()
    {
        if (World.player.buy_times() == 0 && World.player.get_level() >= 3)
        {
            if (Chartboost.hasInterstitial(CBLocation.Default))
            {
                Chartboost.showInterstitial(CBLocation.Default);
                if (World.debug)
                {
                    Debug.Log("showInterstitial");
                }
            }
            else
            {
                // With nothing cached this only starts loading, and no ad shows on this visit.
                Chartboost.cacheInterstitial(CBLocation.Default);
                if (World.debug)
                {
                    Debug.Log("cacheInterstitial");
                }
            }
        }
    }

    void ShowAppLovin()
    {
        if (World.player.buy_times() == 0 && World.player.get_level() >= 3)
        {
            // Registers this GameObject by name as the listener, and onAppLovinEventReceived
            // reacts to its events.
            AppLovin.SetUnityAdListener(name);
            AppLovin.ShowInterstitial();
        }
    }

    void onAppLovinEventReceived(string ev)
    {
        // Only a load failure is acted on, falling back the same way as the Chartboost failure
        // handler.
        if (ev == "LOADFAILED")
        {
            ShowAdMob();
        }
    }
    void onFiledChartBoost(CBLocation loc, CBImpressionError err)
    {
        ShowAdMob();
    }

    void ShowAdMob()
    {
    }

    /// <summary>
    /// Set once back has shown an interstitial, so a later back press goes on to the banner or quit
    /// path.
    /// </summary>
    bool showCBAdd = false;
    public override void OnBack()
    {
        

        if (World.use_chartboost && World.player.buy_times() == 0 && World.player.get_level() >= 3)
        {
            // True means Chartboost handled the press, so nothing else runs.
            if (CBExternal.onBackPressed())
            {
                return;
            }
            else if (!showCBAdd && CBExternal.hasInterstitial(CBLocation.Default))
            {
                Chartboost.showInterstitial(CBLocation.Default);
                showCBAdd = true;
                return;
            }
        }

        if (BannerController.CanShowBanner())
        {
            BannerController._instance.ShowBanner();
        }
        else
        {
            NotificationUtils.StartNotification();
            Application.Quit();
        }
        
    }
}
