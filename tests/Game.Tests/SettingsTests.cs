using System;
using System.IO;
using UnityEngine;
using Xunit;

// Options, exit, vibration and click analytics, shared by both games (C1-C4).
public class SettingsTests
{
	// The scene's own cross, not a blank that a look-up would put in place.
	static bool Cross(string button) { return Array.Exists(GameObject.Find(button).GetComponentsInChildren<SpriteRenderer>(), r => r.name == "B2" && r.enabled); }

	// C1: the slot toggles set the one set of keys; music and sounds go quiet, the space options menu (key A)
	// reads the same keys, stops the game behind it, takes taps meanwhile and closes with Escape; a new start
	// keeps the settings.
	[Fact]
	public void OneSetOfSettingsForBothGames()
	{
		Host host = TestHost.Start(new StringWriter());
		host.Run("tap music");
		host.Run("tap vibration");
		Assert.False(GameObject.Find("Soundtrack").GetComponent<AudioSource>().enabled);
		Assert.False(ALL.GAMEENGINE_LINK.vibration);
		host.Run("key A");
		host.Run("frames 20");
		Assert.True(GameEngine.OPTIONS_OPENED);
		Assert.Equal(0f, Time.timeScale);
		Assert.True(Cross("button_music_mute") && Cross("button_music_vibration"));
		host.Run("tap sounds");
		Assert.False(Camera.main.GetComponent<AudioSource>().enabled);
		host.Run("key Escape");
		Assert.False(GameEngine.OPTIONS_OPENED);
		Assert.Equal(1f, Time.timeScale);
		host.Start();
		Assert.False(GameObject.Find("Soundtrack").GetComponent<AudioSource>().enabled);
		Assert.False(Camera.main.GetComponent<AudioSource>().enabled);
		Assert.False(ALL.GAMEENGINE_LINK.vibration);
	}

	// C1: a second key A closes the space options menu, as its close button does, and the game runs on; each opening
	// shows every mark as its setting stands (sounds off: its cross).
	[Fact]
	public void SpaceOptionsCloseByKeyAndButtonAndShowTheirMarks()
	{
		Host host = TestHost.Start(new StringWriter());
		host.Run("tap sounds");
		host.Run("key A");
		host.Run("frames 20");
		Assert.True(Cross("button_sounds_mute"));
		host.Run("key A");
		host.Run("frames 20");
		Assert.False(GameEngine.OPTIONS_OPENED);
		Assert.Equal(1f, Time.timeScale);
		host.Run("key A");
		host.Run("frames 20");
		host.Run("tap close options on button_close_options");
		Assert.False(GameEngine.OPTIONS_OPENED);
		Assert.Equal(1f, Time.timeScale);
	}

	// C2: Escape opens the exit confirmation; "no" closes it on the next tick; "yes" ends the player.
	[Fact]
	public void ExitConfirmation()
	{
		Host host = TestHost.Start(new StringWriter());
		host.Run("key Escape");
		Assert.Equal(1, GameObject.Find("exit_dolne_okno").GetComponent<goTo2>().state);
		host.Run("tap exit confirm no");
		Assert.Equal(0, GameObject.Find("exit_dolne_okno").GetComponent<goTo2>().state);
		host.Run("key Q");
		host.Run("tap exit confirm yes");
		Assert.True(host.Done);
	}

	// C3: the vibration requests of taps, big-win shakes and strong effects reach the device, only while on.
	[Fact]
	public void VibrationRequestsReachTheDeviceWhileOn()
	{
		StringWriter output = new StringWriter();
		Host host = TestHost.Start(output);
		host.Run("tap sounds");
		ALL.FX_MANAGER.zemetrasenie_two_sec_fx = true;
		new GameObject("strong effect").AddComponent<StrongVibrationOnStart>();
		host.Run("frames 2");
		Assert.Contains("currentActivity.vibrate(25)", output.ToString());
		Assert.Contains("currentActivity.vibrate(75)", output.ToString());
		Assert.Contains("currentActivity.vibrate(100)", output.ToString());
		host.Run("tap vibration");
		output.GetStringBuilder().Clear();
		host.Run("tap sounds");
		Assert.DoesNotContain("vibrate", output.ToString());
	}

	// C4: every accepted tap logs its action through the analytics stand-in.
	[Fact]
	public void EveryTapIsLogged()
	{
		StringWriter output = new StringWriter();
		Host host = TestHost.Start(output);
		host.Run("tap notifications");
		host.Run("tap posun cas 1 min");
		Assert.Contains("[analytics] Game1.0 | BUTTON_KLIK notifications | BUTTON_KLIK notifications | 1", output.ToString());
		Assert.Contains("| BUTTON_KLIK posun cas 1 min |", output.ToString());
	}
}
