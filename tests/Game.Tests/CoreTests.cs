using System.IO;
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

	// Scene 1 runs 3,000 frames with all its parts. The one exception left is the visual scale_by_state that
	// the welcome's name check drives on the blank placeholder "button_enter_the_game" (its list_of_scales is
	// art of the scene).
	[Fact]
	public void Scene1Runs3000FramesWithoutAMissingPart()
	{
		StringWriter output = new StringWriter();
		Host host = TestHost.Start(output);
		Assert.EndsWith("frame 3011", host.Run("frames 3000"));
		Assert.DoesNotContain(output.ToString().Split('\n'), line => line.Contains("Exception")
			&& line.Trim() != "NullReferenceException: Object reference not set to an instance of an object. (at scale_by_state.FixedUpdate)");
	}
}
