using System.IO;
using UnityEngine;
using Xunit;

// The bonus screen with its boost chain and daily level-up, and the daily bonus.
public class BonusTests
{
	static int Money() { return PlayerPrefs.GetInt("money"); }

	// A boost for an ad, once the pause after the last ad is over.
	static void Boost(Host host, int i)
	{
		SLOTS.adtime = 0;
		host.Run("tap boost " + i);
	}

	// The bonus screen opens; the boost screen replaces it; each boost (for an ad) pays or opens a minigame,
	// and boost 7 starts the chain again; the daily level-up (for an ad) sets the level's spins and closes it.
	[Fact]
	public void BoostChainPaysAndStartsAgain()
	{
		Host host = TestHost.Start(new StringWriter());
		host.Run("tap open bonus");
		Assert.Equal(1, GameObject.Find("bonus_screen").GetComponent<scale_by_state>().state);
		host.Run("tap open boost");
		Assert.Equal(0, GameObject.Find("bonus_screen").GetComponent<scale_by_state>().state);
		for (int i = 1; i <= 3; i++) Boost(host, i);
		Assert.Equal(125 + 150 + 175, Money());
		Assert.True(GameObject.Find("bst_3_done").GetComponent<SpriteRenderer>().enabled);
		Boost(host, 4);
		Assert.NotNull(GameObject.FindGameObjectWithTag("minigame"));
		for (int i = 5; i <= 7; i++) Boost(host, i);
		Assert.Equal(0, PlayerPrefs.GetInt("current boost"));
		Assert.Equal(1, PlayerPrefs.GetInt("boost done seven"));
		Assert.False(GameObject.Find("bst_3_done").GetComponent<SpriteRenderer>().enabled);
		PlayerPrefs.SetInt("levelup_req_spins_0", 30);
		host.Run("tap open bonus");
		SLOTS.adtime = 0;
		host.Run("tap daily levelup");
		Assert.Equal(30, PlayerPrefs.GetInt("spin_counter"));
		Assert.Equal(0, GameObject.Find("bonus_screen").GetComponent<scale_by_state>().state);
	}

	// Only the boost after the last one taken can be pressed.
	[Fact]
	public void OnlyTheNextBoostIsOpen()
	{
		Host host = TestHost.Start(new StringWriter());
		Button[] boosts = new Button[8];
		for (int i = 1; i <= 7; i++) boosts[i] = GameObject.Find("bst_" + i).GetComponent<Button>();
		Boost(host, 1);
		Boost(host, 2);
		for (int i = 1; i <= 7; i++) Assert.Equal(i == 3, boosts[i].enabled);
	}

	// A new game opens on day 1; its claim pays 1000, the window goes away, and day 2 opens a day later.
	[Fact]
	public void DailyBonusPaysADayAtATime()
	{
		Host host = TestHost.Start(new StringWriter());
		host.Run("wait 1.5");
		host.Run("tap daily bonus");
		Assert.Equal(1, GameObject.Find("daily_bonus_window").GetComponent<goTo2>().state);
		Assert.True(GameObject.Find("db_1").GetComponent<BoxCollider>().enabled);
		Assert.False(GameObject.Find("db_2").GetComponent<BoxCollider>().enabled);
		host.Run("tap daily bonus 1");
		Assert.Equal(1000, Money());
		host.Run("wait 2");
		Assert.Equal(0, GameObject.Find("daily_bonus_window").GetComponent<goTo2>().state);
		host.Run("tap daily bonus");
		Assert.Equal(0, GameObject.Find("daily_bonus_window").GetComponent<goTo2>().state);
		host.Run("tap posun cas 1 den");
		host.Run("tap posun cas 1 min");
		host.Run("wait 1.5");
		host.Run("tap daily bonus");
		Assert.True(GameObject.Find("db_2").GetComponent<BoxCollider>().enabled);
		Assert.True(GameObject.Find("db_1_done").GetComponent<SpriteRenderer>().enabled);
	}

	// Day 7 pays 5000 and starts the week again.
	[Fact]
	public void DaySevenStartsTheWeekAgain()
	{
		Host host = TestHost.Start(new StringWriter());
		for (int i = 1; i <= 6; i++) PlayerPrefs.SetInt("daily bonus " + i, 1);
		PlayerPrefs.SetInt("current daily bonus", 7);
		host.Run("tap daily bonus 7");
		Assert.Equal(5000, Money());
		Assert.Equal(1, PlayerPrefs.GetInt("current daily bonus"));
		Assert.Equal(0, PlayerPrefs.GetInt("daily bonus 1"));
	}
}
