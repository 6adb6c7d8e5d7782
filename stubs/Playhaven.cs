// Stand-in for the PlayHaven SDK (Playhaven): shows no content and reaches no network; logs each call.
using System;
using UnityEngine;

public static class Playhaven
{
	// the error the next content request fails with; null fills it
	public static string contentError;
	public static event Action<string, string> contentRequestFailedEvent;

	public static void init(string token, string secret, object options) { Debug.Log("PlayHaven init " + token); }

	public static void sendContentRequest(string placement, bool showsOverlayImmediately, bool shouldAnimate, object callback)
	{
		Debug.Log("PlayHaven content request " + placement);
		if (contentError != null)
			contentRequestFailedEvent?.Invoke(placement, contentError);
	}
}
