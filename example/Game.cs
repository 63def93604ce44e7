// The start: does the host's part. It builds the four scenes from the game's scripts, wired as the
// Unity scenes wire them, and plays them from typed commands, printing the screen after each.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

public static class Game {
	/// <summary>
	/// The current scene's named actions for the button command. Each scene builder replaces the
	/// whole map, so names from the last scene stop working once a new one loads.
	/// </summary>
	static Dictionary<string, Action> buttons;

	static void Main () {
		Begin ();
		string line;
		while (!Host.quit && (line = Console.ReadLine ()) != null)
			Do (line);
	}

	public static void Begin () {
		// Invariant culture makes float.TryParse read "0.5", and vectors print with a dot, on any
		// machine. The UI culture is left alone, so Application.systemLanguage still follows it.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Host.quit = false;
		// The array order gives the scene numbers that loadScene uses: 0 menu, 1 play, 2 high
		// score, 3 how to play.
		Host.scenes = new Action[] { Menu, Play, HighScore, HowToPlay };
		Host.Load (0);
		// One frame runs before the first Show, so every script's Start has run before anything is
		// printed.
		Step ();
		Show ();
	}

	public static void Do (string line) {
		// The padding gives every command at least four words, so w[1] and w[2] exist. A "-" fails
		// to parse and leaves 0: "tap 500" gives a = 500 and b = 0, and an empty line gives w[0] =
		// "-" and so the help text.
		string[] w = (line + " - - -").Split (' ', StringSplitOptions.RemoveEmptyEntries);
		float.TryParse (w[1], out float a);
		float.TryParse (w[2], out float b);
		int frames = 1;
		switch (w[0]) {
			case "button" when buttons.ContainsKey (w[1]):
				buttons[w[1]] ();
				break;
			case "tap":
				Input.touchCount = 1;
				Input.touch = new Touch { phase = TouchPhase.Began, position = new Vector3 (a, b, 0) };
				break;
			case "stick":
				// Step does not clear the stick, so it keeps acting through later waits until
				// "stick 0 0".
				Input.horizontal = a;
				Input.vertical = b;
				break;
			case "escape":
				Input.escape = true;
				break;
			case "wait":
				// The cast truncates, so "wait 2" runs 120 frames and "wait 0.01" runs none,
				// leaving only Show.
				frames = (int)(a * 60);
				break;
			default:
				Console.WriteLine ("commands: button NAME (" + string.Join (", ", buttons.Keys) + "), tap X Y, stick H V, escape, wait SECONDS");
				return;
		}
		for (int i = 0; i < frames && !Host.quit; i++)
			Step ();
		Show ();
	}

	// One frame with the input, and the new scene's first frame when it loads one.
	static void Step () {
		int scene = Host.scene;
		Host.Frame ();
		// Input is cleared before the new scene's first frame. Otherwise an escape that left the
		// play scene would reach the menu's loader in the same command and quit.
		Input.touchCount = 0;
		Input.escape = false;
		if (scene != Host.scene)
			Host.Frame ();
	}

	static void Show () {
		Console.WriteLine ("scene " + Host.scene + ", " + Screen.orientation);
		foreach (var g in Host.objects) {
			if (g.GetComponent<Text> () is Text t)
				Console.WriteLine ("text " + t.text);
			if (g.GetComponent<Image> () is Image i)
				Console.WriteLine ("life bar " + i.sprite?.name);
			if (g.GetComponent<player> () is player p)
				Console.WriteLine ("player " + g.transform.position + " life " + p.life + " score " + p.score + " " + p.currentAnimation.playing);
			// Add never sets a tag and Prefab objects stay out of Host.objects, so the tagged
			// objects here are the spawned copies of the enemy and coin prefabs.
			if (g.tag != null)
				Console.WriteLine (g.name + " " + g.transform.position);
		}
	}

	static GameObject Add (string name, float x = 0, float z = 0) {
		var g = new GameObject (name);
		g.transform.position = new Vector3 (x, -1, z);
		Host.objects.Add (g);
		return g;
	}

	static Text[] Labels (params string[] texts) {
		return Array.ConvertAll (texts, s => { var t = Add (s).AddComponent<Text> (); t.text = s; return t; });
	}

	static loader Loader () {
		var g = Add ("loader");
		g.AddComponent<AudioSource> ();
		var l = g.AddComponent<loader> ();
		l.otherClip = new AudioClip { name = "click" };
		return l;
	}

	static void Menu () {
		Add ("languages").AddComponent<languagesIntro> ().textos = Labels ("PLAY", "INSTRUCTIONS", "HIGH SCORE", "QUIT");
		var l = Loader ();
		buttons = new Dictionary<string, Action> { ["play"] = () => l.loadScene (1), ["instructions"] = () => l.loadScene (3), ["highscore"] = () => l.loadScene (2), ["quit"] = l.Sair };
	}

	static void HighScore () {
		Add ("languages").AddComponent<languagesHS> ().textos = Labels ("BACK");
		Back ();
	}

	static void HowToPlay () {
		Add ("languages").AddComponent<languagesHTP> ().textos = Labels ("-TAP TO MOVE -DODGE THE ENEMIES -COLLECT THE GOLD BALLS", "ENEMY", "ENEMY", "PLAYER", "GOLD BALL", "BACK");
		Back ();
	}

	static void Back () {
		var l = Loader ();
		buttons = new Dictionary<string, Action> { ["back"] = () => l.loadScene (0) };
	}

	// No loader here: its Escape would quit the game.
	static void Play () {
		buttons = new Dictionary<string, Action> ();
		var score = Labels ("SCORE: ");
		score[0].gameObject.AddComponent<languagesGame> ().textos = score;
		var g = Add ("player");
		g.AddComponent<CharacterController> ();
		g.AddComponent<AudioSource> ();
		var p = g.AddComponent<player> ();
		p.otherClip = new[] { new AudioClip { name = "coin" }, new AudioClip { name = "hit" } };
		p.currentAnimation = g.AddComponent<Animation> ();
		p.points = score[0];
		// The Camera here maps the screen's centre (400, 240) to its own x and z, at 20 pixels a
		// unit. With the camera at x 0, z -4, a tap at 500 240 aims at x 5, z -4.
		var camera = Add ("camera", 0, -4);
		camera.transform.position.y = 14;
		Camera.main = camera.AddComponent<Camera> ();
		camera.AddComponent<cameraSmoothFollow> ().target = g.transform;
		var bar = Add ("bar");
		bar.AddComponent<Image> ();
		bar.AddComponent<lifeBar> ().imagens = Array.ConvertAll (new[] { 1, 2, 3, 4, 5 }, i => new Sprite { name = "life " + i });
		var enemy = Prefab<enemy> ("enemy");
		var prefabs = new[] { enemy, enemy, Prefab<coin> ("coins") };
		// Type 0 sends its enemies along +x, type 1 is turned to send them along +z; type 2's coins
		// start off the board.
		Spawner (0, -13, 0, 0, prefabs);
		// At -90 degrees, TransformDirection turns (1, 0, 0) into (cos -90°, 0, -sin -90°) = (0,
		// 0, 1), so this spawner's right is +z.
		Spawner (1, 0, -16, -90, prefabs);
		Spawner (2, 20, 20, 0, prefabs);
		// The despawner walls past the far edges, where the enemies leave the board.
		Wall (12, 0, 1, 40);
		Wall (0, 12, 40, 1);
	}

	static GameObject Prefab<T> (string tag) where T : Component, new () {
		// The prefab is kept out of Host.objects, so it never runs, collides or prints itself.
		// Instantiate copies it, tag included.
		var g = new GameObject (tag) { tag = tag };
		g.AddComponent<Collider> ();
		g.AddComponent<T> ();
		return g;
	}

	static void Spawner (int type, float x, float z, float angle, GameObject[] prefabs) {
		var g = Add ("spawner", x, z);
		g.transform.rotation.angle = angle;
		var s = g.AddComponent<spawner> ();
		s.spawnerType = type;
		s.Enemy = prefabs;
	}

	static void Wall (float x, float z, float width, float depth) {
		var g = Add ("wall", x, z);
		// Boxes touch while their centres are closer than half their summed sizes on every axis.
		// So a unit box touches the wall at x 12 while its x lies between 11 and 13.
		g.AddComponent<Collider> ().size = new Vector3 (width, 10, depth);
		g.AddComponent<despawner> ();
	}
}
