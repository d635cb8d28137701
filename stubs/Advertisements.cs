// Stand-in for the video ads service (UnityEngine.Advertisements): no ad network is reached; an ad
// is ready once the service is initialized, and showing one prints that it was shown.
using System;

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		// True once initialized; a test may clear it to have no ad ready.
		public static bool isInitialized { get; set; }

		public static void Initialize (string gameId)
		{
			isInitialized = true;
		}

		public static bool IsReady ()
		{
			return isInitialized;
		}

		public static void Show ()
		{
			Console.WriteLine ("Video ad shown");
		}
	}
}
