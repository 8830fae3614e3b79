using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class WheelTests
{
	// A player past the tutorial (its phase 10, as the developer preset F8 writes) who saw the wheel prizes' hints.
	internal static Host Start(TextWriter output)
	{
		Host host = TestHost.Start(output);
		PlayerPrefs.SetInt("Faza hry", 10);
		foreach (string hint in new[] { "defense", "attack", "attack2", "steal", "steal2", "event", "event2", "event3" })
			PlayerPrefs.SetInt("TUTORIAL_vytocenie_" + hint, 10);
		return host;
	}

	// A spin of the space wheel whose prize the level's wheel_rolling_list names; waits until the wheel stopped.
	internal static void Spin(Host host, string prize)
	{
		PlayerPrefs.SetString("LEVEL_0wheel_rolling_list", prize);
		PlayerPrefs.SetInt("LEVEL_0wheel_rolling_index", 0);
		PlayerPrefs.SetInt("current_spins", 1);
		ALL.BM_MANAGER_LINK.current_spins = 1;
		host.Run("tap button_koleso_BFB");
		host.Run("wait 8");
	}

	// Until a diamond in flight lands (its flight is long: the counter's placeholder is far behind the flyers).
	internal static void WaitForDiamond(Host host)
	{
		for (int i = 0; i < 60 && GameEngine.SCORE_DIAMONDS == 0; i++) host.Run("wait 1");
	}

	// A spin costs a spin, counts the roll and frees the wheel; its "resources" prize flies in a diamond.
	[Fact]
	public void SpinCountsTheRollAndPaysThePrize()
	{
		Host host = Start(new StringWriter());
		Spin(host, "resources");
		WaitForDiamond(host);
		Assert.Equal(0, ALL.BM_MANAGER_LINK.current_spins);
		Assert.EndsWith("Wheel_Rolled_0=1", host.Run("prefs Wheel_Rolled_0"));
		Assert.False(Button.koleso_je_pouzivane);
		Assert.Equal(1, GameEngine.SCORE_DIAMONDS);
	}

	// A spin without spins is refused; a second tap while the wheel turns starts no second spin.
	[Fact]
	public void NoSpinWithoutSpinsOrWhileTheWheelTurns()
	{
		Host host = Start(new StringWriter());
		ALL.BM_MANAGER_LINK.current_spins = 0;
		host.Run("tap button_koleso_BFB");
		Assert.EndsWith("Wheel_Rolled_0=(none)", host.Run("prefs Wheel_Rolled_0"));
		PlayerPrefs.SetInt("current_spins", 2);
		ALL.BM_MANAGER_LINK.current_spins = 2;
		host.Run("tap button_koleso_BFB");
		host.Run("frames 5");
		host.Run("tap button_koleso_BFB");
		Assert.EndsWith("Wheel_Rolled_0=1", host.Run("prefs Wheel_Rolled_0"));
	}

	// A held keypad key forces the prize (Keypad6: defense) over the rolling list.
	[Fact]
	public void KeypadForcesThePrize()
	{
		Host host = Start(new StringWriter());
		PlayerPrefs.SetString("LEVEL_0wheel_rolling_list", "money_common");
		PlayerPrefs.SetInt("current_spins", 1);
		ALL.BM_MANAGER_LINK.current_spins = 1;
		host.Run("tap button_koleso_BFB");
		for (int i = 0; i < 10; i++)
		{
			EngineHost.PressKey(KeyCode.Keypad6);
			EngineHost.Frame();
		}
		Assert.Equal("defense", GameEngine.last_selected_vyhra);
	}

	// The defense prize offers the sides; a tap on side 2 puts a shield layer there, the automatic button one
	// on a side with the fewest, and a full side stays at 3.
	[Fact]
	public void DefensePrizePutsAShieldOnTheTappedSide()
	{
		Host host = Start(new StringWriter());
		Spin(host, "defense");
		host.Run("tap world choose 2 on button_world_choose_2");
		Assert.EndsWith("player_shields_2=1", host.Run("prefs player_shields_2"));
		host.Run("wait 2");
		Assert.Equal("", GameEngine.last_selected_vyhra);
		for (int i = 1; i <= 6; i++) PlayerPrefs.SetInt("player_shields_" + i, i == 5 ? 2 : 3);
		Spin(host, "defense");
		host.Run("tap button_shield_automaticaly");
		Assert.Equal(new[] { 3, 3, 3, 3, 3, 3 }, Enumerable.Range(1, 6).Select(i => PlayerPrefs.GetInt("player_shields_" + i)));
	}
}
