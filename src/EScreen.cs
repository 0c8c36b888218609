/// <summary>
/// Each screen is a scene of the same name.
/// </summary>
public enum EScreen
{
	invalid,
	lobby,
	map_screen,
	museum,
	slots,
	coins_game
}
