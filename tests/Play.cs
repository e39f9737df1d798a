using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

// Plays the start as a player would: commands on standard input, in a folder of the test's own that holds the prefs file.
public class Play {
	// Taps on the screen's buttons, at 1080 x 1920, where the screen lists them.
	public const string PlayButton = "click 540 820", RateButton = "click 540 990", AchievementsButton = "click 540 1135",
		CreditsButton = "click 540 1280", Banner = "click 540 1750", MusicIcon = "click 957 158", ExitButton = "click 360 450",
		ReturnButton = "click 720 450", ReturnToMenu = "click 540 1400", Restart = "click 540 780", RateOnPanel = "click 540 980",
		ShareScore = "click 540 1120", Leaderboards = "click 540 1270", Tap = "click 500 500";

	public readonly string folder = Directory.CreateTempSubdirectory().FullName;
	// All that standard output and the player log said in the last run.
	public string output, log;

	public void Prefs(string lines) {
		File.WriteAllText(Path.Combine(folder, "prefs.txt"), lines);
	}

	public string SavedPrefs() {
		return File.ReadAllText(Path.Combine(folder, "prefs.txt"));
	}

	// The screen printed at the start, then one after each command.
	public List<string> Run(params string[] commands) {
		ProcessStartInfo start = new ProcessStartInfo("dotnet", "\"" + Path.Combine(AppContext.BaseDirectory, "Example.dll") + "\"");
		start.WorkingDirectory = folder;
		start.RedirectStandardInput = true;
		start.RedirectStandardOutput = true;
		start.RedirectStandardError = true;
		using (Process game = Process.Start(start)) {
			Task<string> playerLog = game.StandardError.ReadToEndAsync();
			game.StandardInput.Write(string.Join("\n", commands) + "\n");
			game.StandardInput.Close();
			output = game.StandardOutput.ReadToEnd();
			game.WaitForExit();
			log = playerLog.Result;
		}
		List<string> screens = new List<string>();
		foreach (string line in output.Split('\n')) {
			if (line.StartsWith("-- ")) screens.Add(line + "\n");
			else if (line.StartsWith("   ")) screens[screens.Count - 1] += line + "\n";
		}
		return screens;
	}

	public string[] Urls() {
		return Regex.Matches(output, "URL opened: (\\S+)").Select(match => match.Groups[1].Value).ToArray();
	}

	public int Count(string text) {
		return output.Split(text).Length - 1;
	}
}
