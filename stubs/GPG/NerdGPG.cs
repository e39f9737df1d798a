// Stands in for the games service plug-in's native side: it shows a leaderboard, to a signed-in player, with the best score reported to it.
using System;
using UnityEngine.SocialPlatforms;

public class NerdGPG {
	private static readonly NerdGPG instance = new NerdGPG();

	public static NerdGPG Instance() {
		return instance;
	}

	public void showLeaderBoards(string leaderboardId) {
		if (!GPGSocial.user.authenticated) {
			Console.WriteLine("Games service: leaderboard " + leaderboardId + " not shown: not signed in");
			return;
		}
		long best;
		GPGSocial.scores.TryGetValue(leaderboardId, out best);
		Console.WriteLine("Games service: leaderboard " + leaderboardId + " shown, best " + best);
	}
}
