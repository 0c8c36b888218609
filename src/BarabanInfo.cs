/// <summary>A reel's strip of marks.</summary>
public class BarabanInfo
{
	public int[] marks;
}
