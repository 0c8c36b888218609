/// <summary>The slot art that a theme loads is not here.</summary>
public class ThemeManager
{
	public static int CurrentTheme = 1;
	public static event System.EventHandler onThemeChanged;

	public static void set_theme(int theme)
	{
		if (theme == CurrentTheme)
		{
			return;
		}
		CurrentTheme = theme;
		if (onThemeChanged != null)
		{
			onThemeChanged(null, System.EventArgs.Empty);
		}
	}
}
