using System.IO;
using UnityEngine;
using Xunit;

public class SpaceshipTests
{
	const string Hull = "spaceship_Hull Framework";

	// P21: the build screen opens on the camera's state 5; a part's craft button takes the elements the
	// player holds off what the part needs; with no part waiting, nebula travel unlocks.
	[Fact]
	public void CraftingTheShipsPartsUnlocksNebulaTravel()
	{
		Host host = TestHost.Start(new StringWriter());
		PlayerPrefs.SetInt("Faza hry", 10);
		char a = GameEngine.premen_index_na_element(0), b = GameEngine.premen_index_na_element(1);
		PlayerPrefs.SetString(Hull, "" + a + b);
		PlayerPrefs.SetInt("player_ELEMENTS0", 1);
		host.Run("tap button_spaceship");
		Assert.Equal(5, Camera.main.GetComponent<goTo2>().state);
		Assert.True(GameObject.Find("ALL_SPACESHIP_WINDOW_MAIN").GetComponent<SPACESHIP_BUILD_MANAGER>().enabled);
		host.Run("tap ship_craft_button on spaceship/" + Hull + "/ship_craft_button");
		Assert.Equal("" + b, PlayerPrefs.GetString(Hull));
		Assert.Equal(0, PlayerPrefs.GetInt("button_nebula_travel_unlocked"));
		PlayerPrefs.SetInt("player_ELEMENTS1", 1);
		host.Run("tap ship_craft_button on spaceship/" + Hull + "/ship_craft_button");
		Assert.Equal("", PlayerPrefs.GetString(Hull));
		Assert.Equal(1, PlayerPrefs.GetInt("button_nebula_travel_unlocked"));
	}

	// P27: with the ship built, the nebula button warps to the next way whose elements are all in, past a
	// locked one, and from the last way home; the solar system button shows only at home.
	[Fact]
	public void WarpGoesToTheNextOpenWayAndBackHome()
	{
		Host host = TestHost.Start(new StringWriter());
		PlayerPrefs.SetInt("Faza hry", 10);
		host.Run("tap button_NEBULA");
		Assert.Equal(0, PlayerPrefs.GetInt("current_warp"));
		PlayerPrefs.SetInt("button_nebula_travel_unlocked", 1);
		PlayerPrefs.SetString("nebula_way_unlocked_12", "" + GameEngine.premen_index_na_element(0));
		host.Run("tap button_NEBULA");
		host.Run("wait 2");
		Assert.Equal(11, PlayerPrefs.GetInt("current_warp"));
		Assert.Equal(0, GameObject.Find("button_solar_system").GetComponent<goTo2>().state);
		host.Run("tap button_NEBULA");
		Assert.Equal(21, PlayerPrefs.GetInt("current_warp"));
		PlayerPrefs.SetInt("current_warp", 53);
		host.Run("tap button_NEBULA");
		host.Run("wait 2");
		Assert.Equal(0, PlayerPrefs.GetInt("current_warp"));
		Assert.Equal(1, GameObject.Find("button_solar_system").GetComponent<goTo2>().state);
	}
}
