/*
 * Runs the built game through Play with scripted taps, keys and hits, and checks the menu and
 * credits screens, the URLs opened, the lines printed and the prefs saved. Each test gets a new
 * Play and so its own empty folder.
 */
using System.Collections.Generic;
using Xunit;
using static Play;

public class MenuTests {
	private readonly Play game = new Play();

	[Fact]
	public void MenuButtonsOpenTheirLevelsAndUrls() {
		// screens[0] is the start screen and screens[n] follows the n-th command, so 3 follows the
		// credits tap and 5 the play tap after escape.
		List<string> screens = game.Run(RateButton, Banner, CreditsButton, "key escape", PlayButton);
		string[] urls = game.Urls();
		Assert.Equal(2, urls.Length);
		Assert.NotEqual(urls[0], urls[1]);
		Assert.All(urls, url => Assert.StartsWith("market://details?id=", url));
		Assert.StartsWith("-- Credits", screens[3]);
		Assert.StartsWith("-- MainScene", screens[5]);
	}

	[Fact]
	public void CreditsShowTheBannerAndGoBackByButtonAndEscape() {
		List<string> screens = game.Run(CreditsButton, ReturnToMenu, CreditsButton, "key escape");
		Assert.Equal(new[] { "StartMenu", "Credits", "StartMenu", "Credits", "StartMenu" }, screens.ConvertAll(s => s.Split('\n')[0].Substring(3)));
		Assert.Equal(2, game.Count("Ads: banner shown"));
	}

	[Fact]
	public void MusicIsOffAtFirstAndTheSavedSettingGatesEverySound() {
		// Both runs share the folder. The first run ends by turning music on and saves that at
		// exit, so the second starts with music on and ends by turning it off.
		List<string> screens = game.Run(PlayButton, Tap, "hit WallLeft", "hit Killzone", "key escape", "key escape", MusicIcon);
		Assert.Contains("texture MusicOff", screens[0]);
		Assert.DoesNotContain("Sound:", game.output);
		Assert.Contains("texture MusicOn", screens[7]);

		screens = game.Run(PlayButton, Tap, "hit WallLeft", "hit Killzone", "key escape", "key escape", MusicIcon);
		Assert.Contains("texture MusicOn", screens[0]);
		Assert.Contains("Sound: GameController plays Music", game.output);
		Assert.Contains("Sound: Ninja plays Jump", game.output);
		Assert.Contains("Sound: WallLeft plays Bounce", game.output);
		Assert.Contains("Sound: Killzone plays Death", game.output);
		Assert.Contains("texture MusicOff", screens[7]);
		Assert.Contains("isMusic=0", game.SavedPrefs());
	}

	[Fact]
	public void EscapeAsksBeforeExitAndExitQuits() {
		// Exit quits during its frame, and its screen is still printed before the loop stops. So
		// the fifth screen is the last, and the play tap is never read.
		List<string> screens = game.Run("key escape", ReturnButton, "key escape", ExitButton, PlayButton);
		Assert.Contains("Are you sure you want to exit?", screens[1]);
		Assert.DoesNotContain("Are you sure you want to exit?", screens[2]);
		Assert.Contains("has quit", game.log);
		Assert.Equal(5, screens.Count);
		Assert.DoesNotContain("MainScene", game.output);
	}

	[Fact]
	public void TheHostSaysWhatItCannotDo() {
		game.Run("dance", "hit Nobody", PlayButton, Tap, "hit Killzone", "hit Killzone");
		Assert.Contains("Unknown command: dance", game.output);
		Assert.Contains("No object named Nobody", game.output);
		Assert.Contains("The ninja is gone", game.output);
		Assert.Equal(1, game.Count("Particles:"));
	}
}
