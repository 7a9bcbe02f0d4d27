using UnityEngine;

/// <summary>
/// Shares a link through the device's mail app.
/// </summary>
public static class SocialNetworks {

	public static void ShareURL(string title, string url) {
		Application.OpenURL ("mailto:?subject=" + System.Uri.EscapeDataString (title) + "&body=" + System.Uri.EscapeDataString (url));
	}
}
