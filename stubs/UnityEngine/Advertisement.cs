// Stand-in for Unity Ads: an ad is always ready, and showing one prints that it ran.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool isInitialized { get { return true; } }

		public static bool IsReady() { return true; }

		public static bool IsReady(string placementId) { return true; }

		public static void Show() { Show(null); }

		public static void Show(string placementId)
		{
			EngineHost.Output.WriteLine("[ads] ad shown" + (placementId == null ? string.Empty : " (" + placementId + ")"));
		}
	}
}
