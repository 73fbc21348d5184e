/*
 * Checks the Flurry wrapper: a session that starts at Initialize, ends on pause or quit and
 * restarts on resume, a firstRun event logged once across runs, and events passed through to the
 * plugin.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class GRFlurryTests
{
	const string START = "FlurryAndroid.onStartSession(YOUR_FLURRY_API_KEY, True, True)";
	const string END = "FlurryAndroid.onEndSession()";

	[Fact]
	public void SessionFollowsInitializePauseResumeAndQuit()
	{
		Host.Reset(typeof(GRFlurry), "_initialized", "_sessionActive");
		PlayerPrefs.SetInt(GRFlurry.FIRST_RUN, 0);
		string[] lines = Host.Lines(() =>
		{
			GRFlurry.Initialize();
			GRFlurry.Initialize();
			GameObject.SendToAll("OnApplicationPause", true);
			GameObject.SendToAll("OnApplicationPause", true);
			GameObject.SendToAll("OnApplicationPause", false);
			GameObject.SendToAll("OnApplicationQuit");
		});
		// Only Flurry lines are compared, since other live components may also answer pause and
		// quit; the repeated Initialize and pause add nothing.
		Assert.Equal(new[] { START, "FlurryAndroid.logEvent(firstRun, False)", END, START, END }, lines.Where(line => line.StartsWith("Flurry")));

		// The next run starts a session, but firstRun is marked and not logged again.
		Host.Reset(typeof(GRFlurry), "_initialized");
		Assert.Equal(new[] { START }, Host.Lines(GRFlurry.Initialize));
	}

	[Fact]
	public void EventsReachFlurry()
	{
		string[] lines = Host.Lines(() =>
		{
			GRFlurry.LogEvent(GRFlurry.GAME_PLAYED, true);
			GRFlurry.LogEventWithParameters(GRFlurry.ITEM_PURCHASED, new Dictionary<string, string> { { "item", "hat" } }, false);
			GRFlurry.EndTimedEvent(GRFlurry.GAME_PLAYED);
		});
		// The parameters read as [item, hat] because the plugin class joins the dictionary's
		// key-value pairs.
		Assert.Equal(new[] { "FlurryAndroid.logEvent(gamePlayed, True)", "FlurryAndroid.logEvent(itemPurchased, [item, hat], False)", "FlurryAndroid.endTimedEvent(gamePlayed)" }, lines);
	}
}
