// Stand-in for the share dialog (Facebook.Unity.FB): no network is reached; sharing prints the
// dialog that would be shown, and a local user always posts, so the callback hears a posted share.
using System;

namespace Facebook.Unity
{
	public delegate void FacebookDelegate<T> (T result);

	public interface IShareResult
	{
		bool Cancelled { get; }

		string Error { get; }
	}

	public static class FB
	{
		public static bool IsInitialized { get; private set; }

		public static void Init ()
		{
			IsInitialized = true;
		}

		public static void ShareLink (Uri contentURL, string contentTitle, string contentDescription, Uri photoURL = null, FacebookDelegate<IShareResult> callback = null)
		{
			Console.WriteLine ("Share dialog: " + contentURL.OriginalString + ", \"" + contentTitle + "\", \"" + contentDescription + "\"");
			if (callback != null) {
				callback (new PostedShare ());
			}
		}

		class PostedShare : IShareResult
		{
			public bool Cancelled {
				get { return false; }
			}

			public string Error {
				get { return null; }
			}
		}
	}
}
