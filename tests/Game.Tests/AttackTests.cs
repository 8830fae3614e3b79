using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class AttackTests
{
	// The attack prize offers three players (the last attacker among them, offered once), a tap on one shows its
	// planet, a tap on a part there hits it, and the attack ends back on the main screen with the world at its size.
	[Fact]
	public void AttackPrizeHitsThePartOfTheChosenPlayer()
	{
		StringWriter output = new StringWriter();
		Host host = WheelTests.Start(output);
		PlayerPrefs.SetString("LAST_AI_THAT_ATTACKED_PLAYER", "Kryxar");
		WORLD_auto_sizer.xenabled = true;
		WheelTests.Spin(host, "attack");
		host.Run("wait 3");
		Assert.Equal("Kryxar", GameObject.Find("Attack_OPTION_2").transform.Find("txt").GetComponent<TextMesh>().text);
		Assert.EndsWith("LAST_AI_THAT_ATTACKED_PLAYER=\"\"", host.Run("prefs LAST_AI_THAT_ATTACKED_PLAYER"));
		Assert.NotEqual("", PlayerPrefs.GetString("AI_planet_choose_left"));
		host.Run("tap Attack_OPTION_2 on Attack_OPTION_2");
		host.Run("wait 2");
		host.Run("tap world choose 3 on button_world_choose_3");
		host.Run("wait 8");
		Assert.Matches("utok: (znicena cast 8|stit na strane 3)", output.ToString());
		Assert.True(Button.ENABLE_ALL_BUTTONS);
		Assert.Equal("", GameEngine.last_selected_vyhra);
		Assert.InRange(GameObject.Find("WORLD_MAIN").transform.localScale.x, 0.99f, 1.01f);
		Assert.DoesNotContain("Exception", string.Join("\n", output.ToString().Split('\n').Where(l => !l.Contains(".FixedUpdate)"))));
	}

	// The steal (key T) copies the build pattern of the part its automatic button picks into the bazaar.
	[Fact]
	public void StealCopiesABuildPatternIntoTheBazaar()
	{
		Host host = WheelTests.Start(new StringWriter());
		host.Run("key T");
		host.Run("wait 3");
		host.Run("tap Attack_OPTION_1 on Attack_OPTION_1");
		host.Run("wait 2");
		host.Run("tap button_steal_automaticaly");
		Assert.Equal("out", PlayerPrefs.GetString("current_bazzar_itemlist").Split(',')[2]);
		Assert.True(BM_MANAGER.NEW_ITEM_IN_RIGHT_SHOP);
	}

	// The steal takes the part tapped on the AI planet, the good it shows (here one the catalogue no longer offers).
	[Fact]
	public void StealTakesTheTappedPartOfTheAiPlanet()
	{
		Host host = WheelTests.Start(new StringWriter());
		host.Run("key T");
		host.Run("wait 3");
		host.Run("tap Attack_OPTION_1 on Attack_OPTION_1");
		host.Run("wait 2");
		Sprite shown = GameObject.Find("bg_7").GetComponent<SpriteRenderer>().sprite;
		string part = ALL.BM_MANAGER_LINK.bazzar_katalog.Single(g => g.Contains(",out,") && ALL.WORLD_MANAGER_LINK.grafika_out[int.Parse(g.Split(',')[4])] == shown);
		ALL.BM_MANAGER_LINK.bazzar_katalog = ALL.BM_MANAGER_LINK.bazzar_katalog.Where(g => g != part).ToArray();
		host.Run("tap world choose 1 on button_world_choose_1");
		Assert.StartsWith(part + ",", Assert.Single(BM_MANAGER.current_bazzar_itemlist));
	}

	// Key W gives the AI players their turn (the two planets offered); key E is an AI attack of three shots, each
	// taking a shield layer on a side that has one.
	[Fact]
	public void AiPlayersTakeTheirTurnAndAttack()
	{
		Host host = WheelTests.Start(new StringWriter());
		host.Run("key W");
		Assert.NotEqual(PlayerPrefs.GetString("AI_planet_choose_left"), PlayerPrefs.GetString("AI_planet_choose_right"));
		for (int i = 1; i <= 6; i++) PlayerPrefs.SetInt("player_shields_" + i, 3);
		host.Run("key E");
		Assert.Equal(15, Enumerable.Range(1, 6).Sum(i => PlayerPrefs.GetInt("player_shields_" + i)));
		Assert.Contains(PlayerPrefs.GetString("LAST_AI_THAT_ATTACKED_PLAYER"), GameEngine.AI_hraci);
	}

	// Without shields an AI attack damages the player's spaceship.
	[Fact]
	public void AiAttackWithoutShieldsDamagesTheSpaceship()
	{
		Host host = WheelTests.Start(new StringWriter());
		host.Run("key E");
		Assert.Contains(SPACESHIP_BUILD_MANAGER.nazvy_ship_parts, p => PlayerPrefs.GetInt("DAMAGED_" + p) == 1);
	}
}
