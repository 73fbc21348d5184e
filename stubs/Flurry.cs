// Stand-in for the Flurry analytics Android plugin: an analytics service is not rebuilt, so each
// call only reports itself and its arguments through Debug.Log.
using System.Collections.Generic;
using UnityEngine;

public static class FlurryAndroid
{
	public static void onStartSession(string apiKey, bool option, bool otherOption) { Plugin.Report("FlurryAndroid.onStartSession", apiKey, option, otherOption); }
	public static void onEndSession() { Plugin.Report("FlurryAndroid.onEndSession"); }
	public static void logEvent(string eventName, bool isTimed) { Plugin.Report("FlurryAndroid.logEvent", eventName, isTimed); }

	public static void logEvent(string eventName, Dictionary<string, string> parameters, bool isTimed)
	{
		Plugin.Report("FlurryAndroid.logEvent", eventName, string.Join(", ", parameters), isTimed);
	}

	public static void endTimedEvent(string eventName) { Plugin.Report("FlurryAndroid.endTimedEvent", eventName); }

	public static void endTimedEvent(string eventName, Dictionary<string, string> parameters)
	{
		Plugin.Report("FlurryAndroid.endTimedEvent", eventName, string.Join(", ", parameters));
	}
}

public class FlurryManager : MonoBehaviour
{
}
