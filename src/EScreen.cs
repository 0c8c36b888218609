/// <summary>
/// load_screen loads the scene named by a value's text, such as map_screen.
/// </summary>
public enum EScreen { invalid, lobby, map_screen, museum, slots, coins_game }
