using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class SlotTests
{
	// A new game in world 12 with the free 1000 coins. The offers keep their calm gap, so that no pop-up stops an
	// autospin (they wait for 100 ticks without a tap) or holds the taps.
	static Host InWorld(StringWriter output)
	{
		Host host = TestHost.Start(output);
		host.Run("tap purchace 1");
		host.Run("tap open_world_12");
		SLOTS.ACTION_klud_timer = SLOTS.SALE_klud_timer = 1000000;
		return host;
	}

	// The spins the game printed: 1 world, 2 stake, 3 symbols, 4 win, 5 its lines, 6 money after.
	static Match[] Spins(StringWriter output)
	{
		return Regex.Matches(output.ToString(), @"spin in world (\d+), stake (\d+): symbols ([\d /]+) \(top to bottom row\), win (\d+)(.*), money (\d+)").Cast<Match>().ToArray();
	}

	static int FramesOfASpin(Host host)
	{
		host.Run("tap start spin");
		int n = 0;
		for (; SLOTS.spinning_in_progress && n < 1000; n++) host.Run("frames 1");
		return n;
	}

	static string StartButton()
	{
		return GameObject.Find("button_start_spin").transform.Find("B1").GetComponent<SpriteRenderer>().sprite.name;
	}

	// A drag scrolls the lobby strip and "home posuvnik" brings it back; a tap opens an unlocked world (the
	// title screen's collider goes off: in game), a locked one (level 3) is refused.
	[Fact]
	public void LobbyScrollsAndOpensOnlyAnUnlockedWorld()
	{
		Host host = TestHost.Start(new StringWriter());
		host.Run("drag 900 0");
		Assert.True(GameObject.Find("POSUV_SVETOV").transform.position.x < -10);
		host.Run("tap home posuvnik");
		host.Run("frames 20");
		Assert.True(GameObject.Find("POSUV_SVETOV").transform.position.x > -1);
		host.Run("tap open_world_0");
		Assert.EndsWith("world=(none)", host.Run("prefs world"));
		host.Run("tap open_world_12");
		Assert.EndsWith("world=12", host.Run("prefs world"));
		Assert.False(GameObject.Find("tittle_screen").GetComponent<BoxCollider>().enabled);
	}

	// With no sale tile due, world 12 leads the strip, in the middle of the view (the screen's middle, as the
	// screen's origin is its bottom-left corner); a tap there opens it.
	[Fact]
	public void TapOnTheMiddleTileOpensItsWorld()
	{
		Host host = TestHost.Start(new StringWriter());
		for (int i = 1; i <= 3; i++) ALL.save_date("LOBBY_SVETY_SALE_REWARD_" + i + "_DATE", ALL.DATETIME_NOW.AddDays(1));
		host.Start();
		Assert.Contains("at (540.0, 960.0, 0.0)", host.Run("tap open_world_12"));
		Assert.EndsWith("world=12", host.Run("prefs world"));
	}

	// A spin takes the stake (bet 1 x 20 lines), lands the world's symbols and pays the sum of its lines;
	// "money" changes by both, and the landed items show the printed symbols.
	[Fact]
	public void SpinTakesTheStakeAndPaysItsLines()
	{
		StringWriter output = new StringWriter();
		Host host = InWorld(output);
		host.Run("tap start spin");
		host.Run("wait 2");
		Match spin = Spins(output).Single();
		int win = int.Parse(spin.Groups[4].Value);
		Assert.Equal("20", spin.Groups[2].Value);
		Assert.Equal(win, Regex.Matches(spin.Groups[5].Value, @"pays (\d+)").Sum(m => int.Parse(m.Groups[1].Value)));
		Assert.Equal("prefs money spin_counter: money=" + (980 + win) + "\nspin_counter=1", host.Run("prefs money spin_counter"));
		Assert.Contains("sprite world 12 symbol " + spin.Groups[3].Value.Split(' ')[0] + " ", host.Run("show item_1_3"));
	}

	// A giga win (30 x the stake) stops the autospin and is paid only when collected: its banner counts up
	// to the win ("giga win speedup" faster) and "giga win collect" adds it to "money".
	[Fact]
	public void GigaWinIsPaidWhenCollected()
	{
		StringWriter output = new StringWriter();
		Host host = InWorld(output);
		Random.InitState(4);
		host.Run("tap lines");
		host.Run("tap fast mode");
		host.Run("tap auto spin 100");
		for (int i = 0; i < 200 && GameObject.FindGameObjectWithTag("giga win") == null; i++) host.Run("wait 5");
		Match giga = Spins(output).Last();
		Assert.Contains("(giga win, paid when collected)", giga.Value);
		Assert.Equal(0, SLOTS.auto_spin_TODO);
		int win = int.Parse(giga.Groups[4].Value), money = int.Parse(giga.Groups[6].Value);
		host.Run("tap giga win speedup");
		host.Run("frames 50");
		Assert.Equal("" + win, GameObject.FindGameObjectWithTag("giga win").transform.Find("txt").GetComponent<TextMesh>().text);
		host.Run("tap giga win collect");
		Assert.EndsWith("money=" + (money + win), host.Run("prefs money"));
	}

	// "auto spin 5" runs 10 spins one after another with the stop sprite on the start button, then gives the
	// button back; "start spin" stops an autospin.
	[Fact]
	public void AutospinRunsUntilDoneOrStopped()
	{
		StringWriter output = new StringWriter();
		Host host = InWorld(output);
		host.Run("tap auto spin 5");
		Assert.Equal("stop_spin_btn", StartButton());
		host.Run("wait 30");
		Assert.Equal(10, Spins(output).Length);
		Assert.Equal("start_spin_btn", StartButton());
		host.Run("tap auto spin 20");
		host.Run("wait 3");
		host.Run("tap start spin");
		host.Run("wait 30");
		Assert.InRange(Spins(output).Length, 12, 14);
		Assert.Equal("start_spin_btn", StartButton());
	}

	// "bet" steps up to the level's maximum (5 at level 0) and wraps to 1, "max bet" goes to the maximum,
	// "lines" wraps from 20 to 1, "max lines" sets 20; the stake is bet x lines.
	[Fact]
	public void BetAndLinesMakeTheStake()
	{
		StringWriter output = new StringWriter();
		Host host = InWorld(output);
		host.Run("tap bet");
		Assert.EndsWith("bet=2", host.Run("prefs bet"));
		host.Run("tap max bet");
		Assert.EndsWith("bet=5\nmax_bet=1", host.Run("prefs bet max_bet"));
		host.Run("tap bet");
		Assert.EndsWith("bet=1\nmax_bet=0", host.Run("prefs bet max_bet"));
		host.Run("tap lines");
		host.Run("tap lines");
		host.Run("tap bet");
		host.Run("tap start spin");
		host.Run("wait 4");
		Assert.Equal("4", Spins(output).Single().Groups[2].Value);
		host.Run("tap max lines");
		Assert.EndsWith("lines=20", host.Run("prefs lines"));
	}

	// "max bet" during an autospin raises the bet when the next spin starts.
	[Fact]
	public void MaxBetDuringAutospinCountsFromTheNextSpin()
	{
		StringWriter output = new StringWriter();
		Host host = InWorld(output);
		host.Run("tap auto spin 5");
		host.Run("tap max bet");
		host.Run("wait 4");
		Assert.Equal(new[] { "20", "100" }, Spins(output).Select(m => m.Groups[2].Value).Take(2));
	}

	// "fast mode" drops the reels faster: a spin ends in less than half the frames.
	[Fact]
	public void FastModeSpinsFaster()
	{
		Host host = InWorld(new StringWriter());
		int normal = FramesOfASpin(host);
		host.Run("tap fast mode");
		Assert.EndsWith("fast_mode=1", host.Run("prefs fast_mode"));
		Assert.InRange(FramesOfASpin(host), 1, normal / 2);
	}

	// The paytable shows the current world's ten symbols, and closes.
	[Fact]
	public void PaytableShowsTheWorldsSymbols()
	{
		Host host = InWorld(new StringWriter());
		host.Run("tap paytable");
		Assert.Equal(1, GameObject.Find("paytable_screen").GetComponent<scale_by_state>().state);
		for (int i = 1; i <= 10; i++)
			Assert.Equal("world 12 symbol " + i, GameObject.Find("symboly_" + i).GetComponent<SpriteRenderer>().sprite.name);
		host.Run("tap close paytable");
		Assert.Equal(0, GameObject.Find("paytable_screen").GetComponent<scale_by_state>().state);
	}

	// "levelup" counts only once the panel is down, which a spin brings when "spin_counter" reaches the
	// level's need (10 spins at level 0); it gives the level and 1000 coins, and level 1 needs 25 spins.
	[Fact]
	public void LevelUpAfterTheSpinsTheLevelNeeds()
	{
		Host host = InWorld(new StringWriter());
		host.Run("tap levelup");
		Assert.EndsWith("level=(none)", host.Run("prefs level"));
		host.Run("tap auto spin 5");
		host.Run("wait 30");
		int money = PlayerPrefs.GetInt("money");
		host.Run("tap levelup");
		Assert.Equal("prefs level money levelup_req_spins_1: level=1\nmoney=" + (money + 1000) + "\nlevelup_req_spins_1=25", host.Run("prefs level money levelup_req_spins_1"));
	}

	// "AWARD 10 2X LUCK" adds 10 to its counter and "shouw count 2x luck" shows it; a spin uses one of each
	// counter that is on: a free spin takes no stake, XP BOOST counts it twice.
	[Fact]
	public void PowerUpCountersAreShownAndUsedBySpins()
	{
		StringWriter output = new StringWriter();
		Host host = InWorld(output);
		host.Run("tap AWARD 10 2X LUCK");
		host.Run("tap shouw count 2x luck");
		Assert.Contains(Object.FindObjectsOfType<TextMesh>(), t => t.name == "reward_boom(Clone)" && t.text == "10");
		PlayerPrefs.SetInt("FREE SPINS COUNTER", 1);
		PlayerPrefs.SetInt("XP BOOST COUNTER", 1);
		host.Run("tap start spin");
		host.Run("wait 2");
		Match spin = Spins(output).Single();
		Assert.Equal("0", spin.Groups[2].Value);
		Assert.Equal(1000 + int.Parse(spin.Groups[4].Value), PlayerPrefs.GetInt("money"));
		Assert.Equal(new[] { 9, 0, 0, 2 }, new[] { "2X LUCK COUNTER", "FREE SPINS COUNTER", "XP BOOST COUNTER", "spin_counter" }.Select(k => PlayerPrefs.GetInt(k)));
	}

	// A power-up's badge, up since its offer was taken, goes when a spin uses the counter up.
	[Fact]
	public void PowerUpBadgeGoesWithItsLastUse()
	{
		Host host = InWorld(new StringWriter());
		host.Run("tap ACTION FREE SPINS YES");
		PlayerPrefs.SetInt("FREE SPINS COUNTER", 1);
		host.Run("tap start spin");
		host.Run("wait 2");
		Assert.Equal(0, GameObject.Find("action_visual_FREE_SPINS").GetComponent<goTo2>().state);
	}

	// A spin needs the stake: without coins nothing spins and the autospin ends.
	[Fact]
	public void NoSpinWithoutTheStake()
	{
		StringWriter output = new StringWriter();
		Host host = TestHost.Start(output);
		host.Run("tap open_world_12");
		host.Run("tap auto spin 5");
		host.Run("wait 2");
		Assert.Empty(Spins(output));
		Assert.Contains("spin: the stake is 20, money 0", output.ToString());
		Assert.Equal(0, SLOTS.auto_spin_TODO);
	}

	// "return to menu" gives the lobby back, but not during a spin.
	[Fact]
	public void ReturnToMenuAfterTheSpin()
	{
		Host host = InWorld(new StringWriter());
		host.Run("tap start spin");
		host.Run("tap return to menu");
		Assert.False(GameObject.Find("tittle_screen").GetComponent<BoxCollider>().enabled);
		host.Run("wait 4");
		host.Run("tap return to menu");
		Assert.True(GameObject.Find("tittle_screen").GetComponent<BoxCollider>().enabled);
		Assert.True(GameObject.Find("POSUV_SVETOV").GetComponent<SLOT_WORLDS_MANAGER>().enabled);
	}
}
