using System.IO;
using UnityEngine;
using Xunit;

public class LevelUpTests
{
	// P17: level-up needs every quest of the level done; then "PLAYER_LEVEL" rises and the level-up window
	// shows, its continue button coming after the new items.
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
		Assert.Equal(1, GameObject.Find("Button_level_up2").GetComponent<goTo2>().state);
		host.Run("tap Button_level_up2");
		Assert.Equal(0, GameObject.Find("LEVELUP_WINDOW").GetComponent<goTo2>().state);
	}
}
