// Stand-in for the sign-in and leaderboard service (GooglePlayGames): no server is reached; a local
// player always signs in, and each leaderboard keeps the best score reported to it.
using System;
using System.Collections.Generic;

namespace GooglePlayGames
{
	public class PlayGamesPlatform
	{
		public static readonly PlayGamesPlatform Instance = new PlayGamesPlatform ();

		bool authenticated;
		Dictionary<string, long> bestScores = new Dictionary<string, long> ();

		public void Authenticate (Action<bool> callback)
		{
			authenticated = true;
			Console.WriteLine ("Signed in to Play Games");
			callback (true);
		}

		public bool IsAuthenticated ()
		{
			return authenticated;
		}

		public void SignOut ()
		{
			authenticated = false;
			Console.WriteLine ("Signed out of Play Games");
		}

		// Refused while signed out.
		public void ReportScore (long score, string boardId, Action<bool> callback)
		{
			if (!authenticated) {
				callback (false);
				return;
			}
			long best;
			if (!bestScores.TryGetValue (boardId, out best) || score > best) {
				bestScores [boardId] = score;
			}
			callback (true);
		}

		public void ShowLeaderboardUI (string boardId)
		{
			long best;
			bestScores.TryGetValue (boardId, out best);
			Console.WriteLine ("Leaderboard " + boardId + ": best score " + best);
		}
	}
}
