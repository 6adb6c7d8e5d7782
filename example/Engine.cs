// Plays the Unity engine's part for the ad manager, and no more: takes Ads.Instance, runs its Start
// coroutine, then calls the public Ads methods named on the command line, in order.
using System.Collections;
using System.Reflection;
using UnityEngine;

public static class Engine
{
	// Runs Start as Unity does, but each WaitForSeconds moves the level's time on instead of sleeping.
	public static void start(Ads ads)
	{
		var routine = (IEnumerator)typeof(Ads).GetMethod("Start", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ads, null);
		while (routine.MoveNext())
			Time.timeSinceLevelLoad += ((WaitForSeconds)routine.Current).seconds;
	}

	static void Main(string[] args)
	{
		var ads = Ads.Instance;
		start(ads);
		foreach (var name in args)
			typeof(Ads).GetMethod(name).Invoke(ads, null);
	}
}
