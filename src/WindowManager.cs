/*
 * Keeps open windows as a list in opening order, each only its type, params, callback and modal
 * flag; show_window appends one and close_window removes one before running its callback.
 */
using System.Collections.Generic;
using UnityEngine;

public enum EGameWindow { wnd_anim_popup, wnd_wheel_fortune }

public class AnimPopupSettings
{
	public Vector2 windowSize;
	public string buttonText;
	public string windowText;
}

public class WindowData
{
	public EGameWindow window;
	public object init_params;
	public System.Action<WindowData> callback;
	public bool modal;
}

public class WindowManager
{
	public static List<WindowData> windows = new List<WindowData>();

	public static void show_window(EGameWindow window, object init_params, System.Action<WindowData> callback) { windows.Add(new WindowData { window = window, init_params = init_params, callback = callback }); }
	public static void show_modal_window(EGameWindow window, object init_params, System.Action<WindowData> callback)
	{
		show_window(window, init_params, callback);
		windows[windows.Count - 1].modal = true;
	}

	public static void close_window(WindowData wd)
	{
		// Removed first, so a window the callback opens stays in the list.
		windows.Remove(wd);
		if (wd.callback != null)
		{
			wd.callback(wd);
		}
	}
}
