using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// Rating the game, the time shift and the statistics graph.
public class RatingAndClockTests
{
	static int Window() { return GameObject.Find("rate_game_window").GetComponent<goTo2>().state; }

	// The prompt comes after idle time; 4-5 stars offer the store (the stand-in prints its address), then
	// the window goes up set back for next time; 1-3 stars close it without the store.
	[Fact]
	public void RatingLeadsToTheStoreOnlyForHighRatings()
	{
		StringWriter output = new StringWriter();
		Host host = TestHost.Start(output);
		host.Run("frames 200");
		Assert.Equal(1, Window());
		host.Run("tap rate game star 5");
		Assert.False(GameObject.Find("star3").GetComponent<BoxCollider>().enabled);
		host.Run("wait 1");
		host.Run("tap open google play for rate game");
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=", output.ToString());
		host.Run("wait 1.6");
		Assert.Equal(0, Window());
		Assert.True(GameObject.Find("star3").GetComponent<BoxCollider>().enabled);
		Assert.False(GameObject.Find("star5").GetComponent<SpriteRenderer>().enabled);
		host.Run("tap options rate game");
		host.Run("wait 1.5");
		host.Run("tap rate game star 2");
		host.Run("wait 1.6");
		Assert.Equal(0, Window());
		Assert.EndsWith("GAME_RATED=2", host.Run("prefs GAME_RATED"));
		Assert.Single(output.ToString().Split('\n'), l => l.StartsWith("OpenURL"));
	}

	// The time shift moves the game's clock, which the timers count from.
	[Fact]
	public void TimeShiftMovesTheTimers()
	{
		Host host = TestHost.Start(new StringWriter());
		host.Run("tap posun cas 1 den");
		host.Run("tap SALE 200 NOT NOW");
		string due = host.Run("prefs SALE_200_DATE").Split('"')[1];
		Assert.True(DateTime.Parse(due, CultureInfo.InvariantCulture) > DateTime.Now.AddHours(23));
	}

	// A timer is due at its stored date (a 45 s period has passed a minute later), and a date that the game stored
	// in one culture reads in another, the device's language changed.
	[Fact]
	public void TimerIsDueAtItsDateWhateverTheCulture()
	{
		CultureInfo culture = CultureInfo.CurrentCulture;
		StringWriter output = new StringWriter();
		try
		{
			CultureInfo.CurrentCulture = new CultureInfo("de-DE");
			Host host = TestHost.Start(output);
			DateTime_CHECKER timer = GameObject.Find("ACTION_500").GetComponent<DateTime_CHECKER>();
			timer.proc_when_time_is_over_secs = 45;
			host.Run("tap ACTION 500 YES");
			host.Run("frames 100");
			Assert.False(timer.ready_to_action);
			CultureInfo.CurrentCulture = new CultureInfo("en-US");
			host.Run("tap posun cas 1 min");
			host.Run("frames 100");
			Assert.True(timer.ready_to_action);
		}
		finally { CultureInfo.CurrentCulture = culture; }
		Assert.DoesNotContain("Exception", output.ToString());
	}

	// The statistics graph (a developer's switch) plots the money, and no offer interrupts it meanwhile.
	[Fact]
	public void StatisticsPlotsTheMoneyAndHoldsTheOffers()
	{
		Host host = TestHost.Start(new StringWriter());
		host.Run("tap purchace 1");
		UnityEngine.Object.FindObjectOfType<STATISTIKA>().enabled = true;
		host.Run("frames 200");
		Assert.Contains(GameObject.Find("STATISTIKA").GetComponentsInChildren<TextMesh>(), t => t.text == "1000");
		Assert.Equal(0, GameObject.Find("SALE_200").GetComponent<scale_by_state>().state);
		Assert.Equal(0, Window());
	}
}
