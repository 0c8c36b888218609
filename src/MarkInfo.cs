/// <summary>
/// Declares no members; values such as 2 are cast into it.
/// </summary>
public enum EExtraMarkType { }

public class MarkInfo
{
	public EExtraMarkType markType;
}
