/*
 * Drives a Play harness with button taps and scripted hits, then checks its log and output text
 * for games-service sign-in, score and milestone reports, and score sharing. xUnit builds a new
 * ServiceTests for each test, so each test gets its own Play and nothing carries over between
 * tests.
 */
using Xunit;
using static Play;

public class ServiceTests {
	private readonly Play game = new Play();

	[Fact]
	public void AchievementsSignInThenReReportTheMilestonesOfTheBest() {
		// No round is played here, so any milestone reported must come from this seeded best.
		game.Prefs("Highscore=10\n");
		game.Run(AchievementsButton, AchievementsButton);
		Assert.Equal(1, game.Count("Games service: player signed in"));
		Assert.Contains("GPGUI: Loaded Achievements: 0", game.log);
		Assert.Contains("GPGUI: Loaded Achievement Description: 0", game.log);
		// Shown once the sign-in answers, then on the second tap.
		Assert.Equal(2, game.Count("Games service: achievements shown: \n"));
		Assert.Contains("achievement CgkIhKiJ9toKEAIQAg reported at 100%, accepted", game.output);
		Assert.Contains("achievement CgkIhKiJ9toKEAIQBA reported at 100%, accepted", game.output);
		// Two reports in all means each milestone above was sent once, even across two taps.
		Assert.Equal(2, game.Count("reported at"));
	}

	[Fact]
	public void MilestonesAreReportedOnlyWhileSignedIn() {
		// The first round's hits come before the Leaderboards sign-in, so only the later round can
		// report.
		game.Run(PlayButton, Tap, "hit WallLeft", "hit Killzone", Leaderboards, Restart, Tap, "hit WallLeft", "hit WallRight");
		Assert.Equal(1, game.Count("achievement CgkIhKiJ9toKEAIQAg reported at 100%, accepted"));
		Assert.Equal(1, game.Count("reported at"));
	}

	[Fact]
	public void LeaderboardsSignInReportTheSavedBestAndShowTheBoard() {
		game.Prefs("Highscore=9\n");
		game.Run(PlayButton, Tap, "hit Killzone", Leaderboards, Leaderboards);
		Assert.Equal(1, game.Count("Games service: player signed in"));
		Assert.Equal(2, game.Count("Games service: score 9 reported to CgkIhKiJ9toKEAIQAA, accepted"));
		Assert.Contains("Games service: leaderboard CgkIhKiJ9toKEAIQAA shown, best 9", game.output);
	}

	[Fact]
	public void ShareScoreLogsInThenSharesAgainWithTheAchievement() {
		game.Run(PlayButton, Tap, "hit WallLeft", "hit WallRight", "hit Killzone", Leaderboards, ShareScore, ShareScore);
		// Two wall hits give two bounces, and each ShareScore press shares that message.
		Assert.Equal(2, game.Count("| My ninja bounced 2 times! How long can you keep him alive?"));
		Assert.True(game.output.IndexOf("Facebook: feed posted") < game.output.IndexOf("Facebook: logged in"));
		Assert.Equal(1, game.Count("Facebook debug: Shared"));
		Assert.Contains("achievement CgkIhKiJ9toKEAIQCg reported at 100%, accepted", game.output);
	}
}
