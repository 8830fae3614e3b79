using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The slot minigames: each opens as a game tagged "minigame", pays into "money" and closes.
public class MinigameTests
{
	static int Money() { return PlayerPrefs.GetInt("money"); }

	static bool Open(Host host, string game) { return !host.Run("show " + game).EndsWith("no such object"); }

	// The hourly wheel; a spin pays its prize and shows the round's total, the extra spin (for an ad) a second
	// one, then the round ends and the hourly timer holds the next one back.
	[Fact]
	public void HourlyWheelPaysTwoSpins()
	{
		StringWriter output = new StringWriter();
		Host host = TestHost.Start(output);
		host.Run("tap wheel of fortune timed");
		host.Run("tap wheel of fortune spin");
		host.Run("wait 6");
		int first = Money();
		Assert.Contains("koleso vyhra " + first, output.ToString());
		host.Run("tap ACTION EXTRA SPIN YES");
		host.Run("tap wheel of fortune spin");
		host.Run("wait 6");
		Assert.True(Money() > first);
		Assert.Contains("text \"" + Money() + "+\"", host.Run("show vyhry_txt"));
		Assert.False(Open(host, "WHEEL_GAME"));
		host.Run("tap wheel of fortune timed");
		Assert.False(Open(host, "WHEEL_GAME"));
	}

	// The wheel spins once while the extra spin is on offer, and "not now" ends the round with the first prize.
	[Fact]
	public void WheelRefusesASpinUntilTheExtraSpinIsTaken()
	{
		Host host = TestHost.Start(new StringWriter());
		host.Run("tap wheel of fortune timed");
		host.Run("tap wheel of fortune spin");
		host.Run("wait 6");
		int first = Money();
		host.Run("tap wheel of fortune spin");
		host.Run("wait 6");
		Assert.Equal(first, Money());
		host.Run("tap ACTION EXTRA SPIN NOT NOW");
		Assert.False(Open(host, "WHEEL_GAME"));
		Assert.Equal(first, Money());
	}

	// A wheel that stops with no slot prize pending is the space game's: its prize goes to GameEngine.
	[Fact]
	public void SpaceWheelStopReachesGameEngine()
	{
		StringWriter output = new StringWriter();
		Host host = TestHost.Start(output);
		GameEngine.last_selected_vyhra = "event";
		GameObject.Find("koleso").GetComponent<KOLESO_ROTATION_SCRIPT>();
		host.Run("frames 1");
		Object.FindObjectOfType<KOLESO_ROTATION_SCRIPT>().startSpinningToRot(90);
		host.Run("wait 6");
		Assert.Contains("vyhra event0", output.ToString());
		Assert.Equal(0, Money());
	}

	// A game with a free entry left, in a world: its slot screen's minigame button shows the game's icon.
	static Host WithFreeEntry(string game)
	{
		Host host = TestHost.Start(new StringWriter());
		PlayerPrefs.SetInt("FREE_MINIGAME_" + game, 1);
		host.Run("tap open_world_12");
		return host;
	}

	// The slot screen's minigame button opens the game its icon shows, using up a free entry; with none
	// left it hides.
	[Fact]
	public void MinigameEnterOpensTheGameOfItsIcon()
	{
		Host host = WithFreeEntry("TREASURE");
		host.Run("tap minigame enter");
		Assert.True(Open(host, "TREASURE_GAME"));
		Assert.Equal(0, PlayerPrefs.GetInt("FREE_MINIGAME_TREASURE"));
		Assert.Contains("SpriteRenderer (off)", host.Run("show button_minigame_enter"));
	}

	// A level-up grants one free entry of cards, shell or wheel with its claim effect; the minigame
	// button shows it and opens that game once.
	[Fact]
	public void LevelUpGrantsOneFreeMinigame()
	{
		Host host = TestHost.Start(new StringWriter());
		host.Run("tap purchace 1");
		host.Run("tap open_world_12");
		PlayerPrefs.SetInt("spin_counter", 9);
		host.Run("tap start spin");
		host.Run("wait 2");
		host.Run("tap levelup");
		Assert.Single(Object.FindObjectsOfType<GameObject>(), g => g.name.StartsWith("claim_"));
		host.Run("wait 1"); // past the welcome hint's tap pause
		host.Run("tap minigame enter on button_minigame_enter");
		Assert.Single(GameObject.FindGameObjectsWithTag("minigame"));
		Assert.Contains("SpriteRenderer (off)", host.Run("show button_minigame_enter"));
	}

	// The shell game shuffles, then the shell hiding the ball pays 500; the game closes.
	[Fact]
	public void ShellGamePaysTheShellWithTheBall()
	{
		Host host = WithFreeEntry("SHELL");
		host.Run("tap minigame enter");
		host.Run("tap start shell game");
		host.Run("frames 300");
		int ball = Object.FindObjectOfType<SHELL_MANAGER>().shells_list.FindIndex(s => s.name == "shell2");
		host.Run("tap shell" + (ball + 1));
		host.Run("wait 2");
		Assert.Equal(500, Money());
		Assert.False(Open(host, "SHELL_GAME"));
	}

	// The cards game on these card colours (kept in dealt), guessed red, black, black, black; whether the game closed.
	static System.Collections.Generic.List<int> dealt;
	static bool PlayCards(params int[] farby)
	{
		Host host = WithFreeEntry("CARDS");
		host.Run("tap minigame enter");
		Object.FindObjectOfType<CARD_MANAGER>().farby = dealt = new System.Collections.Generic.List<int>(farby);
		foreach (string guess in new[] { "red", "black", "black", "black" })
			host.Run("tap card game " + guess);
		return !Open(host, "CARDS_GAME");
	}

	// Red or black, card by card; four right guesses pay the top of the ladder, and the game closes. The first
	// card, once shown, keeps its colour through the later guesses.
	[Fact]
	public void CardsGamePaysFourRightGuesses()
	{
		Assert.True(PlayCards(0, 1, 3, 1));
		Assert.Equal(2500, Money());
		Assert.Equal(0, dealt[0]);
	}

	// A wrong fourth guess pays nothing: the colour is checked before the top prize.
	[Fact]
	public void CardsGameWrongFourthGuessPaysNothing()
	{
		Assert.True(PlayCards(0, 1, 3, 0));
		Assert.Equal(0, Money());
	}

	// Odd or even pays the ladder step reached when cashed out; a wrong guess offers a reroll for an ad.
	[Fact]
	public void DiceGamePaysTheLadderStep()
	{
		Host host = TestHost.Start(new StringWriter());
		PlayerPrefs.SetInt("SECRET MINIGAME COUNTER", 1);
		host.Run("tap ACTION UNLOCK MINIGAME YES");
		host.Run("tap dice game odd");
		host.Run("wait 2");
		int won = GameObject.Find("dicewin_selected").GetComponent<goTo2>().state;
		Assert.Equal(won == 0, GameObject.Find("ACTION_EXTRA_DICE").GetComponent<scale_by_state>().state == 1);
		host.Run("tap dice game end");
		Assert.Equal(new[] { 0, 250 }[won], Money());
		Assert.False(Open(host, "DICE_GAME"));
	}

	// The first treasure pick pays 1000 or, missing, offers one more pick for an ad.
	[Fact]
	public void TreasurePickPaysOrOffersAnotherOne()
	{
		Host host = TestHost.Start(new StringWriter());
		host.Run("tap ACTION UNLOCK MINIGAME YES");
		host.Run("tap chest1");
		host.Run("wait 3.5");
		Assert.True(Money() == 1000 || GameObject.Find("ACTION_EXTRA_CHEST").GetComponent<scale_by_state>().state == 1);
	}

	// Every chest can hold the treasure (chest 3 too).
	[Fact]
	public void EveryChestCanWin()
	{
		Host host = TestHost.Start(new StringWriter());
		host.Run("tap ACTION UNLOCK MINIGAME YES");
		TREASURE_MANAGER_SCRIPT treasure = Object.FindObjectOfType<TREASURE_MANAGER_SCRIPT>();
		Button chest1 = GameObject.Find("button_chest_1").GetComponent<Button>();
		bool won = false;
		for (int i = 0; i < 60 && !won; i++)
		{
			treasure.number_of_openings = 1;
			treasure.choose_win(3);
			won = !chest1.enabled;
		}
		Assert.True(won);
	}
}
