using UnityEngine;

public class UITextureDownloader : MonoBehaviour
{
	public bool transparent;
	public bool use_pixel_perfect;
	public string texture_name;

	/// <summary>
	/// Puts the texture of that name on this object's UITexture.
	/// </summary>
	public void Download()
	{
		GetComponent<UITexture>().mainTexture = (Texture)Resources.Load(texture_name);
	}
}
