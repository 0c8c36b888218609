/// <summary>
/// Progress read by the screens; level, last_theme and current_theme start at 1, and buy_times
/// reports the purchase count.
/// </summary>
public class Player
{
	public int level = 1;
	public int purchases;
	public int last_theme = 1;
	public int current_theme = 1;
	public bool open_theme;

	public int buy_times() { return purchases; }
	public int get_level() { return level; }
	public int get_last_theme() { return last_theme; }
	public void set_current_theme(int theme) { current_theme = theme; }
	public void reset_flag_open_theme() { open_theme = false; }
}
