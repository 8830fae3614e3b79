using System.IO;
using UnityEngine;
using Xunit;

public class CoreTests
{
	// A typed tap goes input -> click recorder -> Button.Update -> raycast -> Button's switch; the second tap
	// also needs the click cooldown counted back to 0.
	[Fact]
	public void TapOnMusicTogglesItsSetting()
	{
		Host host = TestHost.Start(new StringWriter());
		host.Run("tap music");
		Assert.EndsWith("music=1", host.Run("prefs music"));
		host.Run("tap music");
		Assert.EndsWith("music=0", host.Run("prefs music"));
	}

	// Scene 1 runs 3,000 frames with all its parts.
	[Fact]
	public void Scene1Runs3000FramesWithoutAMissingPart()
	{
		StringWriter output = new StringWriter();
		Host host = TestHost.Start(output);
		Assert.EndsWith("frame 3011", host.Run("frames 3000"));
		Assert.DoesNotContain("Exception", output.ToString());
	}

	// Scene 1 holds what Escape slides in (the exit confirmation, the mission window), the badge of an offer's reward
	// and the award of ten 2X LUCK uses, tapped on its own button: none is a blank that throws.
	[Fact]
	public void EscapeAndRewardsRunWithoutAnException()
	{
		StringWriter output = new StringWriter();
		Host host = TestHost.Start(output);
		host.Run("key Escape");
		host.Run("tap ACTION 2X LUCK YES");
		host.Run("tap AWARD 10 2X LUCK");
		host.Run("frames 50");
		Assert.DoesNotContain("Exception", output.ToString());
		Assert.Equal(1, GameObject.Find("action_visual_2X_LUCK").GetComponent<goTo2>().state);
		Assert.EndsWith("2X LUCK COUNTER=30", host.Run("prefs 2X LUCK COUNTER"));
	}
}
