/*
 * Map of slot themes. Init may enable an airplane flight to a newly opened theme, and InitMap then
 * sets up points, the active point and the scroll position. SetActivePoint switches theme and
 * loads the slots screen once ThemeManager raises onThemeChanged. The flight ends the same way.
 * The static instance lets the static methods reach the live screen.
 */
using UnityEngine;

public class ScreenMap : ScreenBase
{

    public UITexture map_bg;
    public UIDragObject map_object;
    public SlotMapPoint[] points;

    public BezierLine line;
    public UIBezierLineSprite line_sprite;

    static ScreenMap instance;
    Transform map_transform;

    public AirPlaneController airplane;
    public BoxCollider lockCollider;
    bool show_airplane = false;

    public override EScreen GetScreenType()
    {
        return EScreen.map_screen;
    }

    public override void Start()
    {
        base.Start();
	}
	void on_button_lobby()
    {
        ScreenManager.load_screen(EScreen.lobby);
    }

    public override void Init(object init_params)
    {
        // Only a boxed true enables the flight. Null, false or any non-bool leaves the plain map.
        if (init_params != null && init_params is bool && (bool)init_params)
        {
            World.player.reset_flag_open_theme();
            show_airplane = true;
        }
        InitMap();

    }

    void InitMap()
    {
        instance = this;

        map_transform = map_bg.transform;

        map_object.target.localScale = new Vector3(1.3f, 1.3f, 1);


        // Themes are 1-based and point indices 0-based. For example, last theme 3 gives 2, so
        // points 3 and above get true as Init's first argument.
        InitPoints(World.player.get_last_theme() - 1);
        SetActivePoint(points[ThemeManager.CurrentTheme - 1], true);
        SetMapStartPosition();

        if (show_airplane)
        {
            SoundManager.PlayBackgroundMusic();
            SoundManager.StopBgMusic();
            lockCollider.enabled = true;
            // With last theme 3, offset is 2 and the flight gets segment 1. InitPoints, using i <
            // 2 - 1, left that segment unfilled.
            int offset = World.player.get_last_theme()-1;
            airplane.StartFly(line_sprite,line,offset-1,offset-1,on_finish_fly);
        }
        else
        {
            SoundManager.PlayBackgroundMusic();
        
            airplane.gameObject.active = false;
            lockCollider.enabled = false;
        }

    }

    void SetMapStartPosition()
    {

        Vector3 position = points[ThemeManager.CurrentTheme - 1].transform.localPosition;

        // Negating the point's position centres it, clamped to ±400 by ±220. For example, x 600
        // becomes -400.
        position.x = Mathf.Clamp(-position.x, -400, 400);
        position.y = Mathf.Clamp(-position.y, -220, 220);

        map_object.target.transform.localPosition = new Vector3(position.x, position.y, map_object.target.transform.localPosition.z);
    }

    [System.Reflection.ObfuscationAttribute(Exclude = true)]
    void on_finish_fly()
    {
        SoundManager.StopFX("airplane");
         SoundManager.PlayFX("sfx_alchemy_game_over");
       
         // Subscribed before set_theme so the change event is caught. The handler removes itself,
         // then loads slots.
         ThemeManager.onThemeChanged+=on_theme_is_loaded_fly;
        ThemeManager.set_theme(World.player.get_last_theme());
        SetActivePoint(points[ThemeManager.CurrentTheme - 1], true);
    }

    void InitPoints(int last_opened_theme)
    {
        for (int i = 0; i < instance.points.Length; i++)
        {
    
            points[i].Init(i > last_opened_theme, i==0);
            if (i < last_opened_theme - (show_airplane?1:0))
            {
                if(!points[i].IsLocked())
                line_sprite.FillSegment(line, i);
            }

        }
    }

    [System.Reflection.ObfuscationAttribute(Exclude = true)]
    void on_lobby()
    {
        ScreenManager.load_screen(EScreen.lobby);
    }

    void on_theme_is_loaded(object sender, System.EventArgs e)
    {
        ThemeManager.onThemeChanged-=on_theme_is_loaded;
        ScreenManager.load_screen(EScreen.slots);
    }
    void on_theme_is_loaded_fly(object sender, System.EventArgs e)
    {
        ThemeManager.onThemeChanged -= on_theme_is_loaded_fly;
        ScreenManager.load_screen(EScreen.slots, true, false);
    }

    public static void SetActivePoint(SlotMapPoint point)
    {
        SetActivePoint(point, false);

    }
    /// <summary>
    /// With forse, only the highlighted point is refreshed. Without it, lockCollider blocks input
    /// and the theme switch starts. Picking the already selected point without forse goes straight
    /// to slots.
    /// </summary>
    public static void SetActivePoint(SlotMapPoint point, bool forse)
    {
        if (instance == null)
        {
            return;
        }

        if (point.IsSelected() && !forse)
        {
            instance.on_theme_is_loaded(null, null);
            return;
        }

        for (int i = 0; i < instance.points.Length; i++)
        {
            if (!instance.points[i].IsLocked())
            {
                instance.points[i].Init(false, i == point.theme - 1);
            }
        }

        if (!forse)
        {
            instance.lockCollider.enabled =  true;
            ThemeManager.onThemeChanged+=instance.on_theme_is_loaded;
            World.player.set_current_theme(point.theme);
            ThemeManager.set_theme(point.theme);
        }
    }

    public override void OnBack()
    {
        // Back is ignored when the screen was opened for the flight.
        if (show_airplane)
        {
            return;
        }
        ScreenManager.load_screen(EScreen.lobby);
    }
    
}
