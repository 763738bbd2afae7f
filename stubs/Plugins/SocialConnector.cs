// Stand-in for the SocialConnector plug-in, the phone's share sheet (a device, not rebuilt):
// Share prints the text and the image path.
using UnityEngine;

public static class SocialConnector
{
	public static void Share(string text, string url, string textureUrl)
	{
		Debug.Log("Share: " + text + (string.IsNullOrEmpty(url) ? "" : " " + url) + " [" + textureUrl + "]");
	}
}
