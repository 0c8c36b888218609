/// <summary>
/// Carries a collected sum; ResetCouner sets it back to 0.
/// </summary>
public class UIGamePanelHandler
{
	public int collectSum;

	public void ResetCouner() { collectSum = 0; }
}
