using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

public class MissionTests
{
	static string Mission(string name, string elements, string reward, DateTime added, string status, string started = "")
	{
		return name + "," + elements + ",30," + reward + "," + added.ToString(CultureInfo.InvariantCulture) + ",60,1 Hr.," + status + "," + started + ",0:";
	}

	// A player past the tutorial (phase 10, as the developer presets), with these missions.
	static Host Start(params string[] missions)
	{
		Host host = TestHost.Start(new StringWriter());
		PlayerPrefs.SetInt("Faza hry", 10);
		ALL.save_date("last_date_when_mission_was_added", DateTime.Now);
		PlayerPrefs.SetString("current_missions_list", string.Join("|", missions));
		return host;
	}

	// The first opening of the missions shop fills it with new missions, marked seen once drawn.
	[Fact]
	public void FirstOpeningFillsTheMissionsShop()
	{
		Host host = TestHost.Start(new StringWriter());
		PlayerPrefs.SetInt("Faza hry", 10);
		host.Run("tap button_shop_lavy");
		string[] missions = PlayerPrefs.GetString("current_missions_list").Split('|');
		Assert.Equal(3, missions.Length);
		Assert.All(missions, m => Assert.Equal("@1", m.Split(',')[7]));
		Assert.Contains("text \"3 / 3 Missions\"", host.Run("show mission_timer_counter_text"));
	}

	// A card opens the mission window with the odds of the elements held; START takes them and runs the
	// mission, the speed-up costs diamonds and finishes it, and a tap on the finished card pays its reward.
	[Fact]
	public void MissionStartsSpeedsUpAndPaysItsReward()
	{
		char e = GameEngine.premen_index_na_element(1);
		Host host = Start(Mission("Comet Hunt", "" + e + e, "money200", DateTime.Now, "@0"));
		PlayerPrefs.SetInt("player_ELEMENTS1", 2);
		GameEngine.SCORE_DIAMONDS = 20;
		host.Run("tap button_shop_lavy");
		host.Run("tapobj Comet Hunt");
		Assert.Contains("text \"100%\"", host.Run("show text_pravdepodobnost"));
		host.Run("tap FLARE_START");
		Assert.Equal("@2", PlayerPrefs.GetString("current_missions_list").Split(',')[7]);
		Assert.Equal(0, PlayerPrefs.GetInt("player_ELEMENTS1"));
		host.Run("wait 1");
		host.Run("tapobj Comet Hunt");
		Assert.Contains("text \"6\"", host.Run("show dia_cena"));
		host.Run("tap button_speed_up");
		Assert.Equal(14, GameEngine.SCORE_DIAMONDS);
		Assert.Equal("@3", PlayerPrefs.GetString("current_missions_list").Split(',')[7]);
		host.Run("tapobj Comet Hunt");
		Assert.Equal("@4", PlayerPrefs.GetString("current_missions_list").Split(',')[7]);
		host.Run("wait 5");
		Assert.Equal(200, GameEngine.SCORE);
	}

	// A roll at or above the odds loses the mission, at odds over 50 % as well, and pays nothing.
	[Fact]
	public void LostMissionPaysNothing()
	{
		Host host = Start(Mission("Comet Hunt", "A", "money200", DateTime.Now, "@3", DateTime.Now.ToString(CultureInfo.InvariantCulture)).Replace(",0:", ",60:"));
		host.Run("tap button_shop_lavy");
		UnityEngine.Random.InitState(2);
		host.Run("tapobj Comet Hunt");
		host.Run("wait 5");
		Assert.Equal("Mission Failed\n60% Chance", GameObject.Find("notification_player_enter").transform.Find("text").GetComponent<TextMesh>().text);
		Assert.Equal(0, GameEngine.SCORE);
	}

	// A slot short of its element takes only what the player holds: one of three needed, START takes that one.
	[Fact]
	public void ShortSlotTakesOnlyTheElementsHeld()
	{
		Host host = Start(Mission("Comet Hunt", "DDD", "money200", DateTime.Now, "@0"));
		PlayerPrefs.SetInt("player_ELEMENTS" + GameEngine.premen_element_na_index('D'), 1);
		host.Run("tap button_shop_lavy");
		host.Run("tapobj Comet Hunt");
		host.Run("tap FLARE_START");
		Assert.Equal("33:D", PlayerPrefs.GetString("current_missions_list").Split(',')[9]);
	}

	// A sped-up mission's card shows it is done.
	[Fact]
	public void SpedUpMissionCardShowsCompleted()
	{
		Host host = Start(Mission("Comet Hunt", "A", "money200", DateTime.Now, "@2", DateTime.Now.ToString(CultureInfo.InvariantCulture)));
		GameEngine.SCORE_DIAMONDS = 20;
		host.Run("tap button_shop_lavy");
		host.Run("tapobj Comet Hunt");
		host.Run("tap button_speed_up");
		Assert.Equal("Completed", GameObject.Find("Comet Hunt").transform.Find("item_odpocet_plnenia").GetComponent<TextMesh>().text);
	}

	// The list drops closed missions and those that expired before they started, and a running mission whose
	// time is up is done; a running one whose time is not up keeps running.
	[Fact]
	public void OpeningDropsExpiredAndClosedMissionsAndFinishesDueOnes()
	{
		DateTime old = DateTime.Now.AddHours(-2);
		Host host = Start(Mission("Expired", "A", "diamonds", old, "@1"), Mission("Closed", "A", "diamonds", DateTime.Now, "@4"),
			Mission("Due", "A", "diamonds", old, "@2", old.ToString(CultureInfo.InvariantCulture)), Mission("Running", "A", "diamonds", old, "@2", DateTime.Now.ToString(CultureInfo.InvariantCulture)));
		host.Run("tap button_shop_lavy");
		string[] missions = PlayerPrefs.GetString("current_missions_list").Split('|');
		Assert.Equal(new[] { "Due@3", "Running@2" }, Array.ConvertAll(missions, m => m.Split(',')[0] + m.Split(',')[7]));
	}

	// Without any of the elements the odds are 0% and START starts nothing.
	[Fact]
	public void MissionWithoutElementsDoesNotStart()
	{
		Host host = Start(Mission("Comet Hunt", "" + GameEngine.premen_index_na_element(1), "money200", DateTime.Now, "@1"));
		host.Run("tap button_shop_lavy");
		host.Run("tapobj Comet Hunt");
		host.Run("tap FLARE_START");
		Assert.Equal("@1", PlayerPrefs.GetString("current_missions_list").Split(',')[7]);
		Assert.Equal("You Need Elements", GameObject.Find("notification_player_enter").transform.Find("text").GetComponent<TextMesh>().text);
	}
}
