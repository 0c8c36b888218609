/*
 * load_screen stores the params and loads the scene named by the enum, at once or at the next
 * Application.Frame, unless the current screen refuses to close; ScreenIsLoaded then hands those
 * params to the first live ScreenBase.
 */
using UnityEngine;

public class ScreenManager
{
	public static ScreenBase current;
	static object init_params;

	/// <summary>The params reach the new screen's Init once it has loaded.</summary>
	public static void load_screen(EScreen screen, object init_params = null, bool load_async = true)
	{
		if (current != null && !current.CanCloseScreen())
		{
			return;
		}
		ScreenManager.init_params = init_params;
		if (load_async)
		{
			Application.LoadLevelAsync(screen.ToString());
		}
		else
		{
			Application.LoadLevel(screen.ToString());
		}
	}

	public static void ScreenIsLoaded(EScreen screen)
	{
		current = (ScreenBase)Object.FindObjectOfType(typeof(ScreenBase));
		current.Init(init_params);
	}
}
