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
}
