/*
 * Sets up Flurry analytics on Android once: Initialize creates a GameObject carrying this
 * component and FlurryManager, starts a session and logs a one-time first-run event tracked in
 * PlayerPrefs. Static helpers pass events straight to FlurryAndroid. The component's pause and
 * quit callbacks end or restart the session.
 */
using UnityEngine;
using System.Collections.Generic;

public class GRFlurry : MonoBehaviour
{
	private static bool _initialized = false;
	public static void Initialize()
	{
		if (_initialized)
			return;
		
		_initialized = true;
		
		GameObject flurryContainer = new GameObject();
		flurryContainer.AddComponent<GRFlurry>();
		flurryContainer.AddComponent<FlurryManager>();
		ActivateSession(true);
		
		// GetInt returns 0 for a missing key, so only a launch before the flag is stored counts as
		// the first run.
		bool firstRun = PlayerPrefs.GetInt(FIRST_RUN) == 0;
		if (firstRun)
		{
			LogEvent(FIRST_RUN, false);
			PlayerPrefs.SetInt(FIRST_RUN, 1);
		}
	}
	
	/// <summary>
	/// Event names for LogEvent; FIRST_RUN also serves as the PlayerPrefs key for the first-run
	/// flag.
	/// </summary>
	public const string FIRST_RUN = "firstRun";
	
	public const string GAME_PLAYED = "gamePlayed";
	public const string CHARACTER_SWITCHED = "characterSwitched";
	public const string STORE_VISITED = "storeVisited";
	public const string ITEM_PURCHASED = "itemPurchased";
	public const string REFILL_PURCHASED = "refillPurchased";
	
	/// <summary>
	/// Events logged with isTimed stay open until EndTimedEvent is called with the same name.
	/// </summary>
	public static void LogEvent(string eventName, bool isTimed)
	{
		FlurryAndroid.logEvent(eventName, isTimed);
	}
	
	public static void LogEventWithParameters(string eventName, Dictionary<string,string> parameters, bool isTimed)
	{
		FlurryAndroid.logEvent(eventName, parameters, isTimed);
	}
	
	public static void EndTimedEvent(string eventName)
	{
		FlurryAndroid.endTimedEvent(eventName);
	}
	
	public static void EndTimedEvent(string eventName, Dictionary<string,string> parameters)
	{
		FlurryAndroid.endTimedEvent(eventName, parameters);
	}
	
	void OnApplicationPause(bool paused)
	{
		ActivateSession(!paused);
	}
	
	void OnApplicationQuit()
	{
		ActivateSession(false);
	}
	
	private static bool _sessionActive = false;
	/// <summary>
	/// Skips calls that match the current state, so a quit after a pause does not end the session
	/// twice.
	/// </summary>
	private static void ActivateSession(bool active)
	{
		if (_sessionActive == active)
			return;
		
		_sessionActive = active;
		
		if (_sessionActive)
			FlurryAndroid.onStartSession("YOUR_FLURRY_API_KEY", true, true);
		else
			FlurryAndroid.onEndSession();
	}
}
