// Stand-in for Unity Ads: no ad network is reached; an ad that is shown is only counted.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		private static bool initialized;

		// The ads shown so far, for the host to read.
		public static int ShownCount;

		public static void Initialize (string gameId, bool testMode)
		{
			initialized = true;
		}

		public static bool IsReady (string placementId)
		{
			return initialized;
		}

		public static void Show (string placementId, ShowOptions showOptions)
		{
			ShownCount++;
		}
	}

	public class ShowOptions
	{
	}
}
