// Stands in for the games service's social platform: sign-in and the reports live with the service, so each
// GPGSocial the menu makes sees the same player; each call prints what the service was asked.
using System;
using System.Collections.Generic;

namespace UnityEngine.SocialPlatforms
{
	public class GPGSocial : ISocialPlatform {
		internal static readonly GPGLocalUser user = new GPGLocalUser();
		private static readonly List<string> achievements = new List<string>();
		// The best score reported to each leaderboard.
		internal static readonly Dictionary<string, long> scores = new Dictionary<string, long>();

		public ILocalUser localUser { get { return user; } }

		public void ReportProgress(string achievementID, double progress, Action<bool> callback) {
			Console.WriteLine("Games service: achievement " + achievementID + " reported at " + progress + "%, " + Answer());
			if (user.authenticated && !achievements.Contains(achievementID)) achievements.Add(achievementID);
			callback(user.authenticated);
		}

		public void ReportScore(long score, string board, Action<bool> callback) {
			Console.WriteLine("Games service: score " + score + " reported to " + board + ", " + Answer());
			if (user.authenticated && (!scores.ContainsKey(board) || scores[board] < score)) scores[board] = score;
			callback(user.authenticated);
		}

		public void ShowAchievementsUI() {
			if (user.authenticated) Console.WriteLine("Games service: achievements shown: " + string.Join(", ", achievements));
			else Console.WriteLine("Games service: achievements not shown: not signed in");
		}

		public void LoadAchievements(Action<IAchievement[]> callback) {
			callback(Reported());
		}

		public void LoadAchievementDescriptions(Action<IAchievementDescription[]> callback) {
			callback(Reported());
		}

		// One item for each achievement reported.
		private static GPGAchievement[] Reported() {
			return achievements.ConvertAll(id => new GPGAchievement()).ToArray();
		}

		private static string Answer() {
			return user.authenticated ? "accepted" : "refused: not signed in";
		}
	}

	internal class GPGLocalUser : ILocalUser {
		public bool authenticated { get; private set; }

		// The answer comes on a later frame, not inside the call.
		public void Authenticate(Action<bool> callback) {
			Console.WriteLine("Games service: sign-in asked");
			Player.NextFrame(() => {
				authenticated = true;
				Console.WriteLine("Games service: player signed in");
				callback(true);
			});
		}
	}

	internal class GPGAchievement : IAchievement, IAchievementDescription {
	}
}
