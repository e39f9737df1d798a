// The engine host's part: it registers the levels with the objects and inspector values they hold, loads StartMenu,
// then runs the frames a player's commands ask for and prints the screen after each.
using System;
using UnityEngine;

static class Program {
	/// <summary>
	/// One skin object is handed to the menu, the game controller and the credits alike, whichever
	/// level is built.
	/// </summary>
	private static readonly GUISkin skin = new GUISkin { name = "Skin" };

	static void Main() {
		Player.prefsFile = "prefs.txt";
		Player.AddLevel("StartMenu", MakeStartMenu);
		Player.AddLevel("MainScene", MakeMainScene);
		Player.AddLevel("Credits", MakeCredits);
		// This only marks StartMenu as pending. The first frame run below loads it at its end, and
		// Run's extra frame starts and draws it, so the first screen printed is the menu.
		Application.LoadLevel("StartMenu");
		Run(1);
		Show();
		string line;
		// Ends when a script calls Application.Quit, which sets Player.quit, or when standard
		// input runs out; either way the prefs are written below.
		while (!Player.quit && (line = Console.ReadLine()) != null) {
			string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			int x, y, frames;
			if (words.Length == 0) continue;
			// A tap or key lasts exactly one frame, since Frame clears both at its end. A click
			// whose numbers don't parse falls through to the unknown-command branch.
			if (words.Length == 3 && words[0] == "click" && int.TryParse(words[1], out x) && int.TryParse(words[2], out y)) {
				Player.Tap(x, y);
				Run(1);
			}
			else if (words.Length == 2 && words[0] == "key") {
				Player.Press(words[1]);
				Run(1);
			}
			else if (words.Length == 2 && words[0] == "hit") Hit(words[1]);
			else if (words.Length == 2 && words[0] == "wait" && int.TryParse(words[1], out frames)) Run(frames);
			else {
				Console.WriteLine("Unknown command: " + line);
				// No screen is printed for an unknown command, so the screens a caller counts
				// follow only the commands understood.
				continue;
			}
			// Printed even after a hit that found nothing or a command that quit, since the loop
			// test comes after.
			Show();
		}
		// The engine saves the prefs on quitting.
		PlayerPrefs.Save();
	}

	// Runs the frames, and one more after each that loaded a level, so the screen shows the new level.
	static void Run(int frames) {
		// Example: wait 3, where the second frame loads a level, runs four frames. Quitting stops
		// both loops at once.
		for (int i = 0; i < frames && !Player.quit; i++) {
			while (Player.Frame() && !Player.quit) {
			}
		}
	}

	// The ninja enters the trigger of the named object, as the physics engine would report it.
	static void Hit(string name) {
		// FindWithTag skips destroyed objects, so a ninja destroyed earlier counts as gone.
		GameObject target = GameObject.Find(name);
		GameObject ninja = GameObject.FindWithTag("Ninja");
		if (target == null) Console.WriteLine("No object named " + name);
		else if (ninja == null) Console.WriteLine("The ninja is gone");
		else {
			// Each component of the target that has an OnTriggerEnter method gets the ninja's
			// Collider. The frame after lets any destroy or level load it asked for take effect.
			target.SendMessage("OnTriggerEnter", ninja.GetComponent<Collider>());
			Run(1);
		}
	}

	static void Show() {
		// The test driver splits the output into screens by this "-- " header and the three-space
		// indent.
		Console.WriteLine("-- " + Player.level);
		foreach (string drawn in Player.drawn) Console.WriteLine("   " + drawn);
	}

	static void MakeStartMenu() {
		GameObject menuObject = new GameObject("Menu");
		menuObject.tag = "Menu";
		// AddComponent sends Awake at once, before the fields below are set; Start, on the next
		// frame, sees them.
		Menu menu = menuObject.AddComponent<Menu>();
		menu.myGUI = skin;
		menu.myTexture = Texture("MenuBackground");
		menu.musicTexture = Texture("MusicOn");
		menu.musicTextureOff = Texture("MusicOff");
		menu.shooTexture = Texture("OtherGameBanner");
	}

	static void MakeMainScene() {
		GameObject game = new GameObject("GameController");
		game.tag = "GameController";
		game.AddComponent<AudioSource>().clip = Clip("Music");
		GameController controller = game.AddComponent<GameController>();
		controller.scoreText = Text("ScoreText", "");
		controller.highScoreText = Text("HighScoreText", "");
		controller.gameOverText = Text("GameOverText", "");
		controller.restartText = Text("RestartText", "");
		controller.sessionScoreText = Text("SessionScoreText", "");
		controller.maxScoreText = Text("MaxScoreText", "");
		// Frame lists an enabled GUITexture by its object's name, as texture BlackBackground.
		controller.blackBackground = new GameObject("BlackBackground").AddComponent<GUITexture>();
		controller.myGUI = skin;
		controller.musicTexture = Texture("MusicOn");
		controller.musicTextureOff = Texture("MusicOff");

		GameObject pillars = new GameObject("PillarController");
		pillars.tag = "PillarController";
		PillarController pillarController = pillars.AddComponent<PillarController>();
		pillarController.pillarLeft = Pillar("PillarLeft", -5.25f);
		pillarController.pillarRight = Pillar("PillarRight", 5.25f);

		GameObject ninja = new GameObject("Ninja");
		ninja.tag = "Ninja";
		ninja.AddComponent<Rigidbody>();
		ninja.AddComponent<AudioSource>().clip = Clip("Jump");
		ninja.AddComponent<Collider>();
		JumpNinja jump = ninja.AddComponent<JumpNinja>();
		jump.fx = 250;
		jump.fy = 400;
		jump.tapText = Text("TapText", "Tap to start");

		Wall("WallLeft");
		Wall("WallRight");

		GameObject killzone = new GameObject("Killzone");
		killzone.AddComponent<AudioSource>();
		killzone.AddComponent<Collider>();
		DestroyByContact contact = killzone.AddComponent<DestroyByContact>();
		contact.deathSound = Clip("Death");
		contact.blood = new GameObject("Blood").AddComponent<ParticleSystem>();
	}

	static void MakeCredits() {
		Credits credits = new GameObject("Credits").AddComponent<Credits>();
		credits.myGUI = skin;
		credits.myTexture = Texture("CreditsBackground");
	}

	static GameObject Pillar(string name, float x) {
		GameObject pillar = new GameObject(name);
		pillar.transform.position = new Vector3(x, 0, -2);
		return pillar;
	}

	static void Wall(string name) {
		GameObject wall = new GameObject(name);
		// Each wall's tag equals its name, WallLeft or WallRight.
		wall.tag = name;
		wall.AddComponent<AudioSource>();
		wall.AddComponent<Collider>();
		wall.AddComponent<BounceNinja>().bounceSound = Clip("Bounce");
	}

	static GUIText Text(string name, string text) {
		// A label left at the empty string is not listed on the screen until a script gives it
		// text.
		GUIText label = new GameObject(name).AddComponent<GUIText>();
		label.text = text;
		return label;
	}

	static Texture2D Texture(string name) {
		return new Texture2D { name = name };
	}

	static AudioClip Clip(string name) {
		return new AudioClip { name = name };
	}
}
