using System.IO;
using UnityEngine;
using Xunit;

public class SpaceshipTests
{
	// The build screen opens on the camera's state 5; a new game's parts wait for elements, and a part's craft
	// button takes those the player holds off what it needs; the hull comes first, then the others, and with no
	// part waiting nebula travel unlocks.
	[Fact]
	public void CraftingTheShipsPartsUnlocksNebulaTravel()
	{
		Host host = TestHost.Start(new StringWriter());
		PlayerPrefs.SetInt("Faza hry", 10);
		PlayerPrefs.SetInt("player_ELEMENTS0", 2);
		host.Run("tap button_spaceship");
		Assert.Equal(5, Camera.main.GetComponent<goTo2>().state);
		Assert.True(GameObject.Find("ALL_SPACESHIP_WINDOW_MAIN").GetComponent<SPACESHIP_BUILD_MANAGER>().enabled);
		Assert.Equal(0, PlayerPrefs.GetInt("button_nebula_travel_unlocked"));
		string[] parts = SPACESHIP_BUILD_MANAGER.nazvy_ship_parts;
		host.Run("tap ship_craft_button on spaceship/" + parts[2] + "/ship_craft_button");
		Assert.Equal(3, PlayerPrefs.GetString(parts[2]).Length);
		host.Run("tap ship_craft_button on spaceship/" + parts[1] + "/ship_craft_button");
		Assert.Equal("" + GameEngine.premen_index_na_element(0), PlayerPrefs.GetString(parts[1]));
		for (int i = 1; i < parts.Length; i++)
		{
			PlayerPrefs.SetInt("player_ELEMENTS" + (i - 1), 3);
			host.Run("tap ship_craft_button on spaceship/" + parts[i] + "/ship_craft_button");
			Assert.Equal("", PlayerPrefs.GetString(parts[i]));
		}
		Assert.Equal(1, PlayerPrefs.GetInt("button_nebula_travel_unlocked"));
	}

	// With the ship built, the nebula button warps to the next way whose elements are all in, past a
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
