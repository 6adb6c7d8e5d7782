// Stand-in for the PlayHaven SDK (Playhaven): shows no content and reaches no network; logs each call.
using UnityEngine;

public static class Playhaven
{
	public static void init(string token, string secret, object options) { Debug.Log("PlayHaven init " + token); }

	public static void sendContentRequest(string placement, bool showsOverlayImmediately, bool shouldAnimate, object callback)
	{
		Debug.Log("PlayHaven content request " + placement);
	}
}
