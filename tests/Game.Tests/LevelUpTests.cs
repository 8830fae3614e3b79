using System;
using System.IO;
using UnityEngine;
using Xunit;

public class LevelUpTests
{
	// Level-up needs every quest of the level done; then "PLAYER_LEVEL" rises and the level-up window
	// shows the goods that level 1 unlocks (the outer parts), its continue button coming after them.
	[Fact]
	public void LevelUpOnceTheLevelsQuestsAreDone()
	{
		Host host = TestHost.Start(new StringWriter());
		PlayerPrefs.SetInt("Faza hry", 10);
		host.Run("tap button_open_quests");
		Assert.Equal(1, GameObject.Find("QUEST_WINDOW").GetComponent<goTo2>().state);
		host.Run("tap Button_level_up1");
		Assert.Equal(0, PlayerPrefs.GetInt("PLAYER_LEVEL"));
		PlayerPrefs.SetInt("Wheel_Rolled_0", 10);
		PlayerPrefs.SetInt("player_ELEMENTS0", 5);
		host.Run("tap Button_level_up1");
		Assert.Equal(1, PlayerPrefs.GetInt("PLAYER_LEVEL"));
		Assert.Equal(1, GameObject.Find("LEVELUP_WINDOW").GetComponent<goTo2>().state);
		host.Run("wait 3");
		Assert.Equal(new[] { "Grander", "Geyser", "Sky Dock" }, BM_MANAGER.new_leveluped_bazzar_itemlist.ConvertAll(i => i.Split(',')[0]));
		Assert.Equal(3, Array.FindAll(GameObject.Find("LEVELUP_WINDOW/okno").GetComponentsInChildren<TextMesh>(), t => t.name == "name").Length);
		Assert.Equal(1, GameObject.Find("Button_level_up2").GetComponent<goTo2>().state);
		host.Run("tap Button_level_up2");
		Assert.Equal(0, GameObject.Find("LEVELUP_WINDOW").GetComponent<goTo2>().state);
	}

	// Each quest counts its own progress: Dune elements win no missions (level 1), Ice elements deploy no shields
	// (level 2), so neither level ends on them.
	[Fact]
	public void QuestsCountTheirOwnProgress()
	{
		Host host = TestHost.Start(new StringWriter());
		PlayerPrefs.SetInt("Faza hry", 10);
		for (int i = 0; i < 12; i++) PlayerPrefs.SetString("player_world_0_index_" + i, "Hut,N,in,,0,400");
		PlayerPrefs.SetInt("player_ELEMENTS1", 10);
		PlayerPrefs.SetInt("player_ELEMENTS2", 10);
		foreach (int level in new[] { 1, 2 })
		{
			PlayerPrefs.SetInt("PLAYER_LEVEL", level);
			host.Run("tap Button_level_up1");
			Assert.Equal(level, PlayerPrefs.GetInt("PLAYER_LEVEL"));
		}
	}

	// Before level 1 the bazaar brings only inner goods.
	[Fact]
	public void BazaarSellsOuterGoodsOnlyFromLevel1()
	{
		Host host = TestHost.Start(new StringWriter());
		PlayerPrefs.SetInt("Faza hry", 10);
		for (int i = 0; i < 12; i++)
		{
			host.Run("tap button_shop");
			Assert.All(BM_MANAGER.current_bazzar_itemlist, good => Assert.Equal("in", good.Split(',')[2]));
			host.Run("key Escape");
			host.Run("tap posun cas 1 hod");
		}
	}
}
