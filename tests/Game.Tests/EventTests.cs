using System.IO;
using UnityEngine;
using Xunit;

public class EventTests
{
	static void TapAway(Host host, string name, int taps)
	{
		for (int i = 0; i < taps && GameObject.Find(name) != null; i++) host.Run("tapobj " + name);
	}

	// The first event prize is the rainbow's clouds; giving up counts the event and clears its objects.
	[Fact]
	public void EventPrizeStartsTheRainbowAndGiveUpEndsIt()
	{
		Host host = WheelTests.Start(new StringWriter());
		WheelTests.Spin(host, "event");
		Assert.Equal("event0", GameEngine.prebiehajuci_event);
		Assert.True(BallClickButton.oblak_count > 0);
		host.Run("tap button_give_up");
		host.Run("wait 2");
		Assert.EndsWith("PLAYER_events_completed=1", host.Run("prefs PLAYER_events_completed"));
		Assert.Equal(0, BallClickButton.oblak_count);
		Assert.DoesNotContain(Object.FindObjectsOfType<BallClickButton>(), b => b.oblak);
	}

	// Clouds tapped away bring the rainbow; the rainbow tapped away ends the event.
	[Fact]
	public void RainbowComesAfterTheCloudsAndEndsTheEvent()
	{
		Host host = WheelTests.Start(new StringWriter());
		WheelTests.Spin(host, "event");
		host.Run("wait 10");
		TapAway(host, "oblak", 30);
		TapAway(host, "oblak_big", 30);
		Assert.Equal(1, BallClickButton.rainbow_count);
		host.Run("tapobj rainbow");
		Assert.Equal("", GameEngine.prebiehajuci_event);
		Assert.EndsWith("PLAYER_events_completed=1", host.Run("prefs PLAYER_events_completed"));
	}

	// While honey is left, bees come round the world; the last honey tapped away in the honey event ends it
	// two seconds later.
	[Fact]
	public void HoneyBringsBeesAndItsLastTapEndsTheHoneyEvent()
	{
		Host host = WheelTests.Start(new StringWriter());
		ALL.GAMEENGINE_LINK.prebiehajuci_event_started = true;
		GameEngine.prebiehajuci_event = "event1";
		int before = Object.FindObjectsOfType<GameObject>().Length;
		host.Run("key F");
		Assert.Equal(3, BallClickButton.honey_count);
		host.Run("wait 3");
		Assert.True(Object.FindObjectsOfType<GameObject>().Length > before + 3);
		foreach (string honey in new[] { "honey_X", "honey_Y", "honey_Z" }) TapAway(host, honey, 10);
		Assert.Equal(0, BallClickButton.honey_count);
		host.Run("wait 3");
		Assert.EndsWith("PLAYER_events_completed=1", host.Run("prefs PLAYER_events_completed"));
	}

	// A honey event given up is over: the next event starts afresh.
	[Fact]
	public void GivingUpTheHoneyEventEndsIt()
	{
		Host host = WheelTests.Start(new StringWriter());
		ALL.GAMEENGINE_LINK.prebiehajuci_event_started = true;
		GameEngine.prebiehajuci_event = "event1";
		host.Run("key F");
		host.Run("tap button_give_up");
		Assert.False(ALL.GAMEENGINE_LINK.prebiehajuci_event_started);
	}

	// A spell casts only once its pointer (charged by each object tapped away) reaches 48: the rain spell drops
	// balls while its timer runs, the diamond spell a ball that pays a diamond.
	[Fact]
	public void SpellsCastWhenChargedAndTheirTimersWork()
	{
		Host host = WheelTests.Start(new StringWriter());
		host.Run("tap start_orange_spell");
		Assert.Equal(0f, ALL.GAMEENGINE_LINK.ballrain_timer);
		ALL.GAMEENGINE_LINK.ORANGE_spell_pointer = 47;
		ALL.GAMEENGINE_LINK.BLUE_spell_pointer = 47;
		host.Run("key F");
		TapAway(host, "honey_X", 10);
		host.Run("tap start_orange_spell");
		host.Run("wait 1");
		Assert.True(ALL.GAMEENGINE_LINK.ballrain_timer > 0);
		Assert.NotNull(GameObject.Find("ball"));
		host.Run("tap start_blue_spell");
		TapAway(host, "gold_ball", 1);
		WheelTests.WaitForDiamond(host);
		Assert.Equal(1, GameEngine.SCORE_DIAMONDS);
	}

	// Casting a spell spends its charge (its pointer back to 0; the big auto click's taps charge it again a little).
	[Fact]
	public void CastingASpellSpendsItsCharge()
	{
		Host host = WheelTests.Start(new StringWriter());
		ALL.GAMEENGINE_LINK.ORANGE_spell_pointer = ALL.GAMEENGINE_LINK.BLUE_spell_pointer = ALL.GAMEENGINE_LINK.WHITE_BLUE_spell_pointer = 48;
		foreach (string spell in new[] { "start_orange_spell", "start_blue_spell", "start_white_blue_spell" }) host.Run("tap " + spell);
		Assert.All(new[] { ALL.GAMEENGINE_LINK.ORANGE_spell_pointer, ALL.GAMEENGINE_LINK.BLUE_spell_pointer, ALL.GAMEENGINE_LINK.WHITE_BLUE_spell_pointer }, p => Assert.True(p < 48));
	}
}
