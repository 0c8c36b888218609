/// <summary>A banner once a session.</summary>
public class BannerController
{
	public static BannerController _instance;
	public bool shown;

	public static void Init()
	{
		if (_instance == null)
		{
			_instance = new BannerController();
		}
	}

	/// <summary>
	/// Needs Init first; once ShowBanner has run it answers false while that instance lives.
	/// </summary>
	public static bool CanShowBanner() { return !_instance.shown; }
	public void ShowBanner() { shown = true; }
}
