using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The space game's start: welcome, tutorial phases, asteroids, HUD, internet gate, developer keys, calm.
public class SpaceStartTests
{
	static string Text(string obj, string child) { return GameObject.Find(obj).transform.Find(child).GetComponent<TextMesh>().text; }

	// A short name keeps the enter button off; a good one is saved, and entering greets the player.
	[Fact]
	public void WelcomeSavesTheNameAndGreets()
	{
		Host host = TestHost.Start(new StringWriter());
		host.Run("type Al");
		host.Run("tap button_enter_the_game on button_enter_the_game");
		Assert.Equal("Min 3 Characters", GameObject.Find("player_name_condition").GetComponent<TextMesh>().text);
		Assert.EndsWith("(none)", host.Run("prefs PLAYER_NAME"));
		host.Run("type Alice");
		host.Run("tap button_enter_the_game on button_enter_the_game");
		host.Run("wait 2");
		Assert.EndsWith("PLAYER_NAME=\"Alice\"", host.Run("prefs PLAYER_NAME"));
		Assert.Equal("Welcome Alice", Text("notification_player_enter", "text"));
		Assert.EndsWith("=10", host.Run("prefs first welcome"));
	}

	// Six landed asteroids end phase 0, three Nature parts phase 1; a hint that stops the time is closed by its
	// tap, which gives the time back.
	[Fact]
	public void TutorialPhasesFollowTheWorldAndHintsClose()
	{
		Host host = TestHost.Start(new StringWriter());
		host.Run("type Alice");
		host.Run("tap button_enter_the_game on button_enter_the_game");
		host.Run("wait 6");
		for (int i = 1; i <= 6; i++) host.Run("tapobj Asteroid_" + i);
		host.Run("frames 60");
		Assert.EndsWith("Faza hry=1", host.Run("prefs Faza hry"));
		host.Run("tap tutorial item close");
		host.Run("wait 5");
		host.Run("tap tutorial item close");
		host.Run("tapobj Trava_1");
		host.Run("frames 200");
		Assert.Equal(0f, Time.timeScale);
		host.Run("frames 60");
		host.Run("tap tutorial item close");
		Assert.Equal(1f, Time.timeScale);
		host.Run("tapobj Trava_2");
		host.Run("tapobj Trava_3");
		host.Run("frames 60");
		Assert.EndsWith("Faza hry=2", host.Run("prefs Faza hry"));
	}

	// Phase 3 blocks every button but its hints': the purchase shop's, which takes the camera up where the hints
	// of buying spins come, the first holding the item that buys them for diamonds; the last gives phase 4. A close
	// tapped before any hint is up leaves a blank close button that later taps pass by for the hint's own.
	[Fact]
	public void PurchaseShopHintsLeadToPhase4ByTaps()
	{
		Host host = TestHost.Start(new StringWriter());
		PlayerPrefs.SetInt("Faza hry", 3);
		PlayerPrefs.SetInt("TUTORIAL_diamonds_info_lista", 10);
		GameEngine.SCORE_DIAMONDS = 25;
		host.Run("tap tutorial item close");
		host.Run("frames 200");
		host.Run("tap button_purchace_shop");
		host.Run("tap tutorial item close");
		host.Run("frames 150");
		host.Run("tap button_purchace_shop_item_5");
		for (int i = 0; i < 6; i++)
		{
			host.Run("tap tutorial item close");
			host.Run("frames 100");
		}
		Assert.EndsWith("Faza hry=4", host.Run("prefs Faza hry"));
		Assert.Equal(15, GameEngine.SCORE_DIAMONDS);
	}

	// In phase 2 the second quest done asks for a hint that has no art; the first diamonds still end the phase.
	[Fact]
	public void Phase2EndsWithTheFirstDiamondsAfterTheSecondQuest()
	{
		Host host = TestHost.Start(new StringWriter());
		foreach (string key in new[] { "TUTORIAL_money_info_lista", "TUTORIAL_quests_info", "TUTORIAL_quests2_unlocked" }) PlayerPrefs.SetInt(key, 10);
		foreach (string key in new[] { "first_money_asteroids_spawned", "first_diamond_asteroids_spawned", "tutorial_2_quest_completed" }) PlayerPrefs.SetInt(key, 1);
		PlayerPrefs.SetInt("Faza hry", 2);
		PlayerPrefs.SetInt("Wheel_Rolled_0", 10);
		GameEngine.SCORE = 100;
		GameEngine.SCORE_DIAMONDS = 5;
		host.Run("frames 300");
		Assert.EndsWith("Faza hry=3", host.Run("prefs Faza hry"));
	}

	// The first attack prize shows its hint, and its second once the hint is closed and a player chosen; the
	// first steal prize as well.
	[Fact]
	public void FirstAttackAndStealShowBothTheirHints()
	{
		foreach (string prize in new[] { "attack", "steal" })
		{
			Host host = TestHost.Start(new StringWriter());
			PlayerPrefs.SetInt("Faza hry", 10);
			WheelTests.Spin(host, prize);
			host.Run("frames 300");
			Assert.Equal(10, PlayerPrefs.GetInt("TUTORIAL_vytocenie_" + prize));
			host.Run("tap tutorial item close");
			host.Run("wait 2");
			host.Run("tap Attack_OPTION_1 on Attack_OPTION_1");
			host.Run("frames 150");
			Assert.Equal(10, PlayerPrefs.GetInt("TUTORIAL_vytocenie_" + prize + "2"));
		}
	}

	// An asteroid lands as an asteroid part, a grass one makes it Nature; gold and diamond ones pay.
	[Fact]
	public void AsteroidsFallAndPay()
	{
		Host host = TestHost.Start(new StringWriter());
		host.Run("tapobj Asteroid_1");
		host.Run("frames 60");
		int place = Enumerable.Range(0, 6).Single(i => PlayerPrefs.GetString("player_world_0_index_" + i) != "");
		Assert.Equal("Asteroid,,in,,0,0", PlayerPrefs.GetString("player_world_0_index_" + place));
		host.Run("tapobj Trava_1");
		host.Run("frames 60");
		Assert.Equal("Nature,N,in,ccN,0,1000", PlayerPrefs.GetString("player_world_0_index_" + place));
		foreach (string key in new[] { "Faza hry", "TUTORIAL_quests2_unlocked", "TUTORIAL_money_info_lista", "TUTORIAL_diamonds_info_lista" }) PlayerPrefs.SetInt(key, key == "Faza hry" ? 2 : 10);
		host.Run("wait 6");
		host.Run("tapobj Gold_1");
		host.Run("tapobj Dia_1");
		host.Run("wait 8");
		Assert.Equal("SCORE=2500\nSCORE_DIAMONDS=25", host.Run("prefs SCORE SCORE_DIAMONDS").Substring("prefs SCORE SCORE_DIAMONDS: ".Length));
	}

	// A grass asteroid tapped before any asteroid has landed waits over the world and greens the first one that lands.
	[Fact]
	public void GrassAsteroidWaitsForAnAsteroidToLand()
	{
		Host host = TestHost.Start(new StringWriter());
		host.Run("tapobj Trava_1");
		host.Run("frames 60");
		Assert.EndsWith("(none)", host.Run("prefs player_world_0_index_-1"));
		host.Run("tapobj Asteroid_1");
		host.Run("frames 60");
		Assert.Contains("Nature,N,in,ccN,0,1000", Enumerable.Range(0, 6).Select(i => PlayerPrefs.GetString("player_world_0_index_" + i)));
	}

	// The saved score is shown with commas, the spins counter shows the new game's spins, a shop's new-item
	// marker turns on, and the rounding coins of key J end on the next hundred.
	[Fact]
	public void HudShowsAndSavesTheScore()
	{
		Host host = TestHost.Start(new StringWriter());
		PlayerPrefs.SetInt("SCORE", 1234567);
		host.Start();
		Assert.Contains("text \"1,234,567\"", host.Run("show SCORE_txt"));
		Assert.Contains("text \"5 / 5\"", host.Run("show spins_text"));
		BM_MANAGER.NEW_ITEM_IN_MIDDLE_SHOP = true;
		host.Run("wait 1");
		Assert.True(GameObject.Find("button_koleso").transform.Find("B3").GetComponent<SpriteRenderer>().enabled);
		host.Run("key J");
		host.Run("wait 8");
		Assert.EndsWith("SCORE=1234600", host.Run("prefs SCORE"));
	}

	// Missions and bazaar goods that come in light their shops' markers; opening a shop takes its marker off until
	// the next comes in.
	[Fact]
	public void NewMissionsAndGoodsLightTheirShopMarkers()
	{
		Host host = TestHost.Start(new StringWriter());
		PlayerPrefs.SetInt("Faza hry", 10);
		host.Run("wait 1");
		Assert.Equal(new[] { true, true }, Markers());
		host.Run("tap button_shop_lavy");
		host.Run("tap button_shop");
		host.Run("wait 1");
		Assert.Equal(new[] { false, false }, Markers());
		host.Run("tap posun cas 1 hod");
		host.Run("wait 1");
		Assert.True(Markers()[1]);
	}

	static bool[] Markers() { return new[] { "button_shop_lavy", "button_shop" }.Select(b => GameObject.Find(b).transform.Find("B3").GetComponent<SpriteRenderer>().enabled).ToArray(); }

	// Offline the indicator flickers; back online the scene loads again (through the loading screen).
	[Fact]
	public void InternetBackReloadsTheScene()
	{
		Host host = TestHost.Start(new StringWriter());
		host.Run("offline");
		host.Run("frames 320");
		Assert.EndsWith("reconnecting_counter=2", host.Run("prefs reconnecting_counter"));
		GameObject score = GameObject.Find("SCORE_txt");
		host.Run("online");
		host.Run("frames 200");
		Assert.False(score);
		Assert.Equal(1, EngineHost.LoadedScene);
		Assert.EndsWith("reconnecting_counter=0", host.Run("prefs reconnecting_counter"));
	}

	// Keypad counters, K, and F2's preset save that loads the game again.
	[Fact]
	public void DeveloperKeys()
	{
		Host host = TestHost.Start(new StringWriter());
		host.Run("key Keypad1");
		host.Run("key Keypad9");
		host.Run("key K");
		Assert.Equal("player_UPGRADES_0=1\nplayer_ELEMENTS4=(none)\nplayer_ELEMENTS5=1\nWheel_Rolled_0=10", host.Run("prefs player_UPGRADES_0 player_ELEMENTS4 player_ELEMENTS5 Wheel_Rolled_0").Split(": ", 2)[1]);
		host.Run("key F2");
		host.Run("frames 30");
		Assert.Equal("Faza hry=2", host.Run("prefs Faza hry").Split(": ")[1]);
		Assert.EndsWith("=\"Asteroid,,in,,0,0\"", host.Run("prefs player_world_0_index_5"));
		Assert.EndsWith("=\"Porthos\"", host.Run("prefs PLAYER_NAME"));
		Assert.Null(GameObject.Find("Trava_1"));
	}

	// A full calm gap lasts ROZOSTUP ticks; half gaps don't stack past half of it.
	[Fact]
	public void CalmRunsDownAndHalfGapsDontStack()
	{
		Host host = TestHost.Start(new StringWriter());
		GameEngine.VYTVOR_POLOVICNY_KLUD_NACHVYLKU();
		GameEngine.VYTVOR_POLOVICNY_KLUD_NACHVYLKU();
		Assert.Equal(GameEngine.GLOBAL_KLUD_TIMER_ROZOSTUP / 2, GameEngine.GLOBAL_KLUD_TIMER);
		GameEngine.VYTVOR_KLUD_NACHVYLKU();
		host.Run("frames " + (int)(GameEngine.GLOBAL_KLUD_TIMER - 1));
		Assert.False(GameEngine.JE_KLUD());
		host.Run("frames 1");
		Assert.True(GameEngine.JE_KLUD());
	}
}
