/*
 * Plays rounds of MainScene from seeded prefs and checks the score labels, the jump, bounce and
 * death effects, the game-over panel, the ads and the prefs saved after each run.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using Xunit;
using static Play;

public class RoundTests {
	private readonly Play game = new Play();

	[Fact]
	public void TheRoundWaitsFrozenUntilTheFirstTapThenEachTapJumps() {
		game.Prefs("Highscore=7\nisMusic=1\n");
		// Screen 2 follows wait 30, 3 the first tap and 6 the hit.
		List<string> screens = game.Run(PlayButton, "wait 30", Tap, Tap, "wait 1", "hit Killzone");
		Assert.Contains("text \"0\"", screens[2]);
		Assert.Contains("text \"BEST 7\"", screens[2]);
		Assert.Contains("text \"Tap to start\"", screens[2]);
		Assert.DoesNotContain("Tap to start", screens[3]);
		// Rigidbody.Step turns fx 250 into an x speed of 5 (250 × 0.02), as the log below shows.
		// At that speed each step moves 0.1, so the blood's x of 0.3 is three steps.
		Assert.Equal(2, game.Count("Sound: Ninja plays Jump"));
		// Vertical velocity zeroed on each tap.
		Assert.Contains("(5.0, 0.0, 0.0)", game.log);
		// Only the launch step moved the ninja in the 30 frozen frames; two steps since, with each jump's fy.
		Assert.Contains("Particles: Blood plays at (0.3, 0.5, 0.0)", game.output);
	}

	[Fact]
	public void BouncesFlipTheNinjaScoreAndMoveTheOtherPillar() {
		game.Prefs("Highscore=1\nisMusic=1\n");
		// Screens 3 and 5 follow the two wall hits. With the best seeded at 1, the second bounce
		// lifts BEST to 2 along with the score.
		List<string> screens = game.Run(PlayButton, Tap, "hit WallLeft", Tap, "hit WallRight");
		Assert.Contains("text \"1\"", screens[3]);
		Assert.Contains("text \"BEST 1\"", screens[3]);
		Assert.Contains("text \"2\"", screens[5]);
		Assert.Contains("text \"BEST 2\"", screens[5]);
		Assert.Contains("(-5.0, 0.0, 0.0)", game.log);
		Assert.Contains("Sound: WallLeft plays Bounce", game.output);
		Assert.Contains("Sound: WallRight plays Bounce", game.output);
		foreach (string side in new[] { "R: \\(5\\.2", "L: \\(-5\\.2" }) {
			// Reads the y logged after each pillar moved: the right one near x 5.25 and the left
			// near -5.25, where Program placed them.
			float y = float.Parse(Regex.Match(game.log, "After moving " + side + ", (\\S+),").Groups[1].Value, CultureInfo.InvariantCulture);
			Assert.InRange(y, -3f, 4.5f);
		}
	}

	[Fact]
	public void DeathShowsThePanelSavesAndShowsAnInterstitialEveryFifthRound() {
		// Seeded at 4, the counter reaches 6 after two deaths, with one interstitial between.
		game.Prefs("Dcounter=4\n");
		List<string> screens = game.Run(PlayButton, Tap, "hit WallLeft", "hit Killzone", Restart, Tap, "hit Killzone");
		// screens[4] follows the first killzone hit. With no isMusic key, GetInt gives 0, so the
		// panel shows the music-off icon.
		foreach (string shown in new[] { "texture BlackBackground", "text \"Game Over\"", "text \"CURRENT  1\"", "text \"BEST  1\"",
			"button \"Restart\"", "button \"Rate Game\"", "button \"Share Score\"", "button \"Leaderboards\"", "texture MusicOff" })
			Assert.Contains(shown, screens[4]);
		Assert.Contains("Particles: Blood plays at (0.1, 0.2, 0.0)", game.output);
		Assert.Equal(1, game.Count("Ads: interstitial shown"));
		Assert.Equal(2, game.Count("Ads: banner shown"));
		Assert.Contains("Highscore=1", game.SavedPrefs());
		Assert.Contains("Dcounter=6", game.SavedPrefs());
	}

	[Fact]
	public void TheGameOverPanelRestartsRatesAndSetsTheMusic() {
		// screens[7] follows the music tap and 8 the restart. Screen 11 follows the first escape,
		// still in the round showing Tap to start, and 12 the second, back at the menu.
		List<string> screens = game.Run(RateButton, PlayButton, Tap, "hit WallLeft", "hit Killzone", RateOnPanel, MusicIcon, Restart,
			Tap, "hit Killzone", "key escape", "key escape");
		string[] urls = game.Urls();
		Assert.Equal(2, urls.Length);
		Assert.Equal(urls[0], urls[1]);
		Assert.Contains("texture MusicOn", screens[7]);
		Assert.Contains("text \"Tap to start\"", screens[8]);
		Assert.Contains("text \"0\"", screens[8]);
		Assert.Contains("Ads: banner hidden", game.output);
		Assert.Contains("Sound: GameController plays Music", game.output);
		Assert.Contains("text \"Tap to start\"", screens[11]);
		Assert.StartsWith("-- StartMenu", screens[12]);
		Assert.Contains("isMusic=1", game.SavedPrefs());
	}

	[Fact]
	public void TheBestScoreSurvivesARestart() {
		// Both runs share the folder, so the best of 2 saved when the first run's input ends is
		// read back when the second loads the round.
		game.Run(PlayButton, Tap, "hit WallLeft", "hit WallRight", "hit Killzone");
		List<string> screens = game.Run(PlayButton);
		Assert.Contains("text \"BEST 2\"", screens[1]);
	}
}
