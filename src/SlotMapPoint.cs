/*
 * Holds the locked and selected flags given to Init; a click reaches ScreenMap.SetActivePoint only
 * when the point is unlocked.
 */
using UnityEngine;

public class SlotMapPoint : MonoBehaviour
{
	public int theme;
	bool locked;
	bool selected;

	public void Init(bool locked, bool selected)
	{
		this.locked = locked;
		this.selected = selected;
	}

	public bool IsLocked() { return locked; }
	public bool IsSelected() { return selected; }

	void OnClick()
	{
		if (!locked)
		{
			ScreenMap.SetActivePoint(this);
		}
	}
}
