/*
 * Plays the game through Game.Begin and Game.Do as the console would, then checks the printed
 * screen, Host's static lists and the scripts' fields. Play either restarts the game in a UI
 * culture with a fresh output writer, or, given null, feeds more commands to the run already
 * going, so later steps of a test see what earlier ones left. PlayerPrefs outlives Begin, so tests
 * set the high score before starting. Objects are looked up again after a scene load, because each
 * load builds new ones.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

// One class, so that the tests run one at a time: the engine stand-in's state is static.
public class GameTests {
	/// <summary>
	/// The writer is replaced at each start, so a Play(null, ...) result also holds everything
	/// printed since that start.
	/// </summary>
	static StringWriter output;

	// Starts the game in the language given, or goes on with it when none is.
	static string Play (string language, params string[] commands) {
		if (language != null) {
			CultureInfo.CurrentUICulture = new CultureInfo (language);
			Console.SetOut (output = new StringWriter ());
			Game.Begin ();
		}
		foreach (var c in commands)
			Game.Do (c);
		return output.ToString ();
	}

	/// <summary>
	/// The player is found by name each time, because every scene load builds a new one; one
	/// fetched earlier goes stale, as after the escape in Moving.
	/// </summary>
	static player Player () { return GameObject.Find ("player").GetComponent<player> (); }
	static List<GameObject> Tagged (string tag) { return Host.objects.FindAll (g => g.tag == tag); }
	/// <summary>
	/// Height is ignored; the check is within 0.2 units in x and z.
	/// </summary>
	static bool Near (float x, float z, GameObject g) { return (g.transform.position - new Vector3 (x, g.transform.position.y, z)).magnitude < 0.2f; }

	[Fact]
	public void Menu () {
		PlayerPrefs.SetInt ("highscore", 42);
		var o = Play ("pt-BR", "button play");
		// "\n42\n" is the stored high score on a line of its own, and "click\nscene 1" puts the
		// click sound just before the new scene's screen.
		foreach (var s in new[] { "JOGAR", "INSTRUÇÕES", "RECORDE", "SAIR", "interstitial default", "banner bottom", "\n42\n", "click\nscene 1" })
			Assert.Contains (s, o);
		Play ("en-US", "button quit");
		Assert.True (Host.quit);
		Play ("en-US", "escape");
		Assert.True (Host.quit);
	}

	[Fact]
	public void HowToPlay () {
		var o = Play ("es-ES", "button instructions", "button back");
		foreach (var s in new[] { "ads: start", "-TOQUE LA PANTALLA", "ENEMIGOS", "JUGADOR", "BOLA DE ORO", "VOLVER\nsound click\n" })
			Assert.Contains (s, o);
		Assert.Equal (0, Host.scene);
	}

	[Fact]
	public void HighScore () {
		PlayerPrefs.SetInt ("highscore", 7);
		var o = Play ("pt-BR", "button highscore", "button back");
		Assert.Contains ("7\nscene 2", o);
		Assert.Contains ("VOLTAR\nsound click\n", o);
		Assert.Equal (0, Host.scene);
	}

	[Fact]
	public void Moving () {
		Screen.orientation = ScreenOrientation.Portrait;
		Play ("en-US", "button play", "tap 500 240");
		var p = Player ();
		Assert.Equal ("WALKING", p.currentAnimation.playing);
		Play (null, "wait 2");
		Assert.Equal (new Vector3 (5, -1, -4), p.transform.position);
		Assert.Equal ("IDLE", p.currentAnimation.playing);
		Assert.True (Near (5, -8, GameObject.Find ("camera")));
		Assert.Equal (ScreenOrientation.LandscapeLeft, Screen.orientation);
		Play (null, "stick 0 1", "wait 1", "stick 0 0");
		Assert.True (Near (8.9f, -7.1f, p.gameObject));
		// In the play scene, escape goes back to the menu rather than quitting, because Step
		// clears it before the menu's first frame.
		Play (null, "escape");
		Assert.Equal (0, Host.scene);
		// A target as far from the centre as the player still draws it.
		Play (null, "button play");
		p = Player ();
		p.transform.position = new Vector3 (-5, -1, 0);
		// With the camera at x 0, z -4, the tap (500, 320) aims at (5, 0). That is five units from
		// the centre, the same as the player at (-5, 0).
		Play (null, "tap 500 320", "wait 3");
		Assert.Equal (new Vector3 (5, -1, 0), p.transform.position);
	}

	[Fact]
	public void Enemies () {
		Play ("en-US", "button play");
		var first = Tagged ("enemy");
		Play (null, "wait 1");
		Assert.True (Near (-11, 0, first[0]) && Near (0, -14, first[1]));
		Play (null, "wait 1.9");
		Assert.Equal (2, Tagged ("enemy").Count);
		Play (null, "wait 0.2");
		// At score 0, each lane's second enemy comes between 2.9 and 3.1 seconds after the first.
		Assert.Equal (4, Tagged ("enemy").Count);
	}

	[Fact]
	public void BeingHit () {
		Play ("en-US", "button play");
		var enemy = Tagged ("enemy")[0];
		var o = Play (null, "wait 6.1");
		var p = Player ();
		Assert.DoesNotContain (enemy, Host.objects);
		Assert.Equal (4, p.life);
		Assert.Contains ("sound hit", o);
		Assert.Contains ("life bar life 4", o);
		// The player stays put for the half second after the tap and moves within the next 0.6
		// seconds.
		Play (null, "tap 600 240", "wait 0.5");
		Assert.Equal (new Vector3 (0, -1, 0), p.transform.position);
		Play (null, "wait 0.6");
		Assert.True (p.transform.position.x > 0.5f);
	}

	[Theory]
	[InlineData ("pt-BR", "PONTOS: ")]
	[InlineData ("es-ES", "PUNTOS: ")]
	public void Coins (string language, string label) {
		Play (language, "button play");
		var p = Player ();
		var away = new Vector3 (30, -1, 30);
		p.transform.position = away;
		Play (null, "wait 0.1");
		var coin = Assert.Single (Tagged ("coins")).transform.position;
		Assert.True (Math.Abs (coin.x) <= 9 && Math.Abs (coin.z) <= 9 && coin.y == -1);
		p.transform.position = coin;
		Assert.Contains ("sound coin", Play (null, "wait 0.1"));
		Assert.Equal (label + 1, p.points.text);
		p.transform.position = away;
		Play (null, "wait 5");
		Assert.Single (Tagged ("coins"));
		Play (null, "wait 4");
		Assert.Empty (Tagged ("coins"));
	}

	[Fact]
	public void GameOver () {
		PlayerPrefs.SetInt ("highscore", 2);
		Play ("en-US", "button play");
		var p = Player ();
		p.score = 7;
		Play (null, "wait 20");
		Assert.Equal (2, Host.scene);
		Assert.Equal (p.score, PlayerPrefs.GetInt ("highscore"));
	}

	[Theory]
	[InlineData (6, 2.5f)]
	[InlineData (11, 2f)]
	[InlineData (16, 1.5f)]
	[InlineData (21, 1f)]
	[InlineData (26, 0.5f)]
	public void SpawnDelayFallsAsScoreGrows (int score, float delay) {
		// This only starts the game. Host.Load then enters the play scene without running a frame,
		// so the score is set before any Start runs.
		Play ("en-US");
		Host.Load (1);
		Player ().score = score;
		// Type 0's enemies on a lane that nothing crosses.
		Host.objects.Find (g => g.GetComponent<spawner> ()?.spawnerType == 0).transform.position.z = 30;
		// The float is written in the invariant culture Begin set, so it parses back. For score 6
		// the checks fall at 2.4 and 2.6 seconds, either side of the 2.5 second delay.
		Play (null, "wait " + (delay - 0.1f));
		Assert.Single (Tagged ("enemy"), g => g.transform.position.z == 30);
		Play (null, "wait 0.2");
		Assert.Equal (2, Tagged ("enemy").FindAll (g => g.transform.position.z == 30).Count);
	}

	[Fact]
	public void EnemySpeedIsScorePlusOne () {
		Play ("en-US", "button play");
		Player ().score = 4;
		Play (null, "wait 0.1");
		Assert.Equal (Player ().score + 1, Tagged ("enemy")[0].GetComponent<enemy> ().speed);
	}

	[Fact]
	public void HighScoreKeptWhenNotBeaten () {
		PlayerPrefs.SetInt ("highscore", 5);
		Play ("en-US", "button play");
		Player ().score = 3;
		// Life 0 ends the game within 0.1 seconds; a score of 3 is below the stored 5, so the 5
		// stays.
		Player ().life = 0;
		Play (null, "wait 0.1");
		Assert.Equal (5, PlayerPrefs.GetInt ("highscore"));
	}

	[Fact]
	public void DespawnerRemovesEnemiesOnly () {
		Play ("en-US", "button play");
		var enemy = Tagged ("enemy")[0];
		// The enemy's centre sits on the wall at x 12, and the player is inside the same wall at z
		// 5 but must remain.
		enemy.transform.position.x = 12;
		Player ().transform.position = new Vector3 (12, -1, 5);
		Play (null, "wait 0.1");
		Assert.DoesNotContain (enemy, Host.objects);
		Assert.NotNull (GameObject.Find ("player"));
	}
}
