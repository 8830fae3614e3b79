using System.IO;
using UnityEngine;
using Xunit;

public class StartTests
{
	// The loading scene shows its percent in "txt_loading", then scene 1 loads.
	[Fact]
	public void LoadingScreenShowsPercentThenScene1Loads()
	{
		StringWriter output = new StringWriter();
		Host host = TestHost.Start(output);
		Assert.Matches(@"txt_loading: [1-9][0-9]%", output.ToString());
		Assert.Equal(1, EngineHost.LoadedScene);
		Assert.StartsWith("show Main Camera: live, tag MainCamera", host.Run("show Main Camera"));
	}
}
