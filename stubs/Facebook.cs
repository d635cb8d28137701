// Stand-in for the share dialog (Facebook.Unity.FB): no network is reached; sharing prints the
// dialog that would be shown.
using System;

namespace Facebook.Unity
{
	public static class FB
	{
		public static bool IsInitialized { get; private set; }

		public static void Init ()
		{
			IsInitialized = true;
		}

		public static void ShareLink (Uri contentURL, string contentTitle, string contentDescription)
		{
			Console.WriteLine ("Share dialog: " + contentURL.OriginalString + ", \"" + contentTitle + "\", \"" + contentDescription + "\"");
		}
	}
}
