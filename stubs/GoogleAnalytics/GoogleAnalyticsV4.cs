// Stand-in for the Google Analytics plug-in: an event is printed instead of sent.
using UnityEngine;

public class GoogleAnalyticsV4
{
	public void LogEvent(string eventCategory, string eventAction, string eventLabel, long value)
	{
		EngineHost.Output.WriteLine("[analytics] " + eventCategory + " | " + eventAction + " | " + eventLabel + " | " + value);
	}
}
