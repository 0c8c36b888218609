/// <summary>
/// Global state: the player and flags, with use_ok_mobile on the single instance.
/// </summary>
public class World
{
	public static World instance = new World();
	public static Player player = new Player();
	public static bool debug;
	public static bool use_chartboost = true;
	public bool use_ok_mobile;
}
