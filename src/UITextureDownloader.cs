/*
 * Download gives the sibling UITexture the resource named by texture_name.
 */
using UnityEngine;

public class UITextureDownloader : MonoBehaviour
{
	public bool transparent;
	public bool use_pixel_perfect;
	public string texture_name;

	public void Download()
	{
		GetComponent<UITexture>().mainTexture = (Texture)Resources.Load(texture_name);
	}
}
