/*
 * Flies the plane one route segment per Update: each frame fills segment s, puts the plane on line
 * point s + 1 and steps on; past to_segment it calls on_finish once and idles again.
 */
using UnityEngine;

public class AirPlaneController : MonoBehaviour
{
	UIBezierLineSprite sprite;
	BezierLine line;
	int segment;
	int to_segment;
	System.Action on_finish;

	public void StartFly(UIBezierLineSprite sprite, BezierLine line, int from_segment, int to_segment, System.Action on_finish)
	{
		this.sprite = sprite;
		this.line = line;
		segment = from_segment;
		this.to_segment = to_segment;
		this.on_finish = on_finish;
		SoundManager.PlayFX("airplane");
	}

	void Update()
	{
		if (on_finish == null)
		{
			return;
		}
		sprite.FillSegment(line, segment);
		transform.localPosition = line.points[segment + 1];
		segment++;
		if (segment > to_segment)
		{
			on_finish();
			on_finish = null;
		}
	}
}
