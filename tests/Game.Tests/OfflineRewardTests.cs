using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

public class OfflineRewardTests
{
	// Back in the game, each built part pays the coins it made while the player was away (a tenth of its
	// price an hour), the window shows the sum, and the part counts again from now; a part still building waits.
	[Fact]
	public void ReturnPaysWhatThePartsMadeMeanwhile()
	{
		Host host = TestHost.Start(new StringWriter());
		PlayerPrefs.SetInt("Faza hry", 10);
		for (int i = 0; i < 2; i++)
		{
			PlayerPrefs.SetString("player_world_0_index_" + i, "Hut,N,in,,0,400," + DateTime.Now.ToString(CultureInfo.InvariantCulture) + ",@2");
			ALL.save_date("player_world_0_index_" + i + "_MONEY_COLLECTION_DATE", DateTime.Now.AddHours(-3));
		}
		ALL.save_date("player_world_0_index_1_BUILDING_END_DATETIME", DateTime.Now.AddHours(1));
		host.Run("wait 2");
		Assert.Equal(120, GameEngine.SCORE);
		Assert.Equal("+120", GameObject.Find("text_offline_production_reward").GetComponent<TextMesh>().text);
		Assert.True(GameObject.Find("OFFLINE_PRODUCTION_REWARD").GetComponent<SpriteRenderer>().enabled);
		Assert.True((DateTime.Now - DateTime.Parse(PlayerPrefs.GetString("player_world_0_index_0_MONEY_COLLECTION_DATE"), CultureInfo.InvariantCulture)).TotalMinutes < 1);
	}
}
