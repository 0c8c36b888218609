using UnityEngine;

/// <summary>The promotion server is not here, so no promotion is available and the button is hidden.</summary>
public class PromoController
{
	public static void Init(GameObject button) { button.active = false; }
}
