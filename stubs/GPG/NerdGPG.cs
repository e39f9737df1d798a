// Stands in for the games service plug-in's native side: it shows a leaderboard with the best score reported to it.
using System;
using UnityEngine.SocialPlatforms;

public class NerdGPG {
	private static readonly NerdGPG instance = new NerdGPG();

	public static NerdGPG Instance() {
		return instance;
	}

	public void showLeaderBoards(string leaderboardId) {
		long best;
		GPGSocial.scores.TryGetValue(leaderboardId, out best);
		Console.WriteLine("Games service: leaderboard " + leaderboardId + " shown, best " + best);
	}
}
