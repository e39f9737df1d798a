// Stands in for the engine's social API: each call goes to the active platform.
using System;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
	public static class Social {
		/// <summary>
		/// Null until set, so every call below throws until a platform is assigned, unlike Unity,
		/// which falls back to its local platform.
		/// </summary>
		public static ISocialPlatform Active { get; set; }

		public static ILocalUser localUser { get { return Active.localUser; } }

		public static void ReportProgress(string achievementID, double progress, Action<bool> callback) {
			Active.ReportProgress(achievementID, progress, callback);
		}

		public static void ReportScore(long score, string board, Action<bool> callback) {
			Active.ReportScore(score, board, callback);
		}

		public static void ShowAchievementsUI() {
			Active.ShowAchievementsUI();
		}

		public static void LoadAchievements(Action<IAchievement[]> callback) {
			Active.LoadAchievements(callback);
		}

		public static void LoadAchievementDescriptions(Action<IAchievementDescription[]> callback) {
			Active.LoadAchievementDescriptions(callback);
		}
	}
}

namespace UnityEngine.SocialPlatforms
{
	public interface ISocialPlatform {
		ILocalUser localUser { get; }
		void ReportProgress(string achievementID, double progress, Action<bool> callback);
		void ReportScore(long score, string board, Action<bool> callback);
		void ShowAchievementsUI();
		void LoadAchievements(Action<IAchievement[]> callback);
		void LoadAchievementDescriptions(Action<IAchievementDescription[]> callback);
	}

	public interface ILocalUser {
		bool authenticated { get; }
		void Authenticate(Action<bool> callback);
	}

	public interface IAchievement {
	}

	public interface IAchievementDescription {
	}
}
