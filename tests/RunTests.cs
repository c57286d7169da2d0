/*
 * Tests the run scene: scoring, jumping, coins, obstacle and ghost hits, save-me, game over, help,
 * the boost meter, background scrolling, the camera lead, removal of passed objects and state kept
 * across scene loads. Each test builds a Game, sometimes seeded with prefs text, enters a run and
 * drives it with timed steps. It then checks the screen dump, the prefs and live objects found by
 * tag. The helpers parse the dump: Score reads the top-left "current / best" label, Cutoff reads
 * the boost meter's shader cutoff, and Count counts occurrences. The timings assume the level the
 * tests run on, where the first obstacle hit comes near 8.5 s and the run is over by 11.5 s.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class RunTests
{
	/// <summary>
	/// Looked up on every access, so after a scene reload it finds the new scene's hero.
	/// </summary>
	internal static Vector3 Hero { get { return GameObject.FindGameObjectWithTag("Player").transform.position; } }

	static PlayerControl Player { get { return GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerControl>(); } }

	/// <summary>
	/// The label at [101,11 holds "current / best"; the group captures both numbers.
	/// </summary>
	static string Score(string screen) { return Regex.Match(screen, "label \"([0-9]+ / [0-9]+)\" \\[101,11 ").Groups[1].Value; }

	/// <summary>
	/// Escaping makes the part match literally, brackets and dots included.
	/// </summary>
	static int Count(string text, string part) { return Regex.Matches(text, Regex.Escape(part)).Count; }

	[Fact]
	public void HeroRunsRightAndScoresFiveASecondOnTheCarriedScore()
	{
		using (Game game = new Game("Score=500\nCoins=40\nLifeCount=4\n"))
		{
			string screen = game.InRun().Show();
			// The Score pref is the best, shown after the slash; the current score starts at 0.
			Assert.Equal("0 / 500", Score(screen));
			Assert.Contains("label \"40\" [101,81", screen);
			Assert.Contains("label \"4\" [101,151", screen);
			float start = Hero.x;
			// Two seconds at 5 a second gives 10.
			Assert.Equal("10 / 500", Score(game.Run("wait 2", "show")));
			Assert.InRange(Hero.x - start, 3f, 8f);
		}
	}

	[Fact]
	public void HoldingAPressJumpsAndTheGroundRayTellsTheLanding()
	{
		using (Game game = new Game())
		{
			game.InRun().Run("wait 1");
			Assert.True(Player.OnGround);
			// Holding at (960,300) for 0.3 s makes the jump; the hero is then mid-air, off the
			// ground.
			game.Run("hold 960 300 0.3");
			Assert.InRange(Hero.y, -1.5f, 1f);
			Assert.False(Player.OnGround);
			game.Run("wait 1.5");
			// -1.83 is the y where the hero rests on the ground.
			Assert.Equal(-1.83f, Hero.y, 2);
			Assert.True(Player.OnGround);
		}
	}

	[Fact]
	public void CoinsAreCountedWithTheirSound()
	{
		using (Game game = new Game())
		{
			string run = game.InRun().Run("wait 2.5", "show");
			// The first 2.5 s hold three coins, each counted once with one sound and none left on
			// screen.
			Assert.Equal(3, Count(run, "sound coinSound"));
			Assert.Contains("label \"3\" [101,81", run);
			Assert.DoesNotContain("object Coin", run);
		}
	}

	[Fact]
	public void ObstacleHitStopsTheHeroAndTheCameraAndRunsTheSaveMeBarDown()
	{
		using (Game game = new Game())
		{
			string run = game.InRun().Run("wait 8.5", "show");
			Assert.Contains("sound hitSound", run);
			Assert.Contains("vibrate", run);
			Assert.Contains("button SaveMe [841,486 321x147]", run);
			float hero = Hero.x, camera = Camera.main.transform.position.x;
			Assert.InRange(hero, 28.8f, 29.3f);
			// Captures the bar's width in pixels; one second later it must be 112 pixels shorter.
			int bar = int.Parse(Regex.Match(run, "texture SaveMeBarFG \\[951,336 ([0-9]+)x68").Groups[1].Value);
			run = game.Run("wait 1", "show");
			Assert.Equal(hero, Hero.x, 2);
			Assert.Equal(camera, Camera.main.transform.position.x);
			Assert.Contains("texture SaveMeBarFG [951,336 " + (bar - 112) + "x68]", run);
			Assert.DoesNotContain("button Restart", run);
			// A press after the hit is no jump.
			game.Run("hold 960 300 0.3");
			// The hero stays at ground height because the hold did not jump.
			Assert.Equal(-1.83f, Hero.y, 2);
			// Restart appears only once the save-me bar has run out.
			Assert.Contains("button Restart", game.Run("wait 2", "show"));
		}
	}

	[Fact]
	public void GhostTrailsTheHeroAndATouchingGhostEndsTheRunWithAFight()
	{
		using (Game game = new Game())
		{
			// The run starts from the menu so the ghost's entry at about 7.6 s is recorded.
			string run = game.AtMenu().Run("press TapToPlay", "wait 7.6", "show");
			Assert.Contains("sound BhootEntry", run);
			float ghost = float.Parse(Regex.Match(run, "object Chasing ghost \\(([-0-9.]+),").Groups[1].Value);
			// The ghost trails 4 to 6 units behind the hero.
			Assert.InRange(Hero.x - ghost, 4f, 6f);
			// A 0.5 s jump does not escape, and the ghost reaches the hero.
			run = game.Run("hold 960 300 0.5", "wait 3", "show");
			Assert.Contains("sound hitSound", run);
			// A Fight clone at the hero's spot replaces both the Hero and Ghost objects.
			Assert.Contains("object Fight(Clone) (37.18, -1.83, 0.00)", run);
			Assert.DoesNotContain("object Hero", run);
			Assert.DoesNotContain("object Ghost", run);
			Assert.True(Player.hitBhoot);
			float x = Hero.x;
			string before = game.Show(), after = game.Run("wait 0.1", "show");
			// The chasing ghost no longer moves.
			Assert.Equal(Regex.Match(before, "object Chasing ghost \\(([-0-9.]+),").Value, Regex.Match(after, "object Chasing ghost \\(([-0-9.]+),").Value);
			// The shaker swings the background between 0 and 0.5 from the world origin.
			Assert.NotEqual(Regex.Match(before, "object Background \\(([-0-9.]+),").Value, Regex.Match(after, "object Background \\(([-0-9.]+),").Value);
			Assert.InRange(float.Parse(Regex.Match(after, "object Background \\(([-0-9.]+),").Groups[1].Value), 0f, 0.5f);
			// Nothing pushes the hero on after the hit.
			Assert.InRange(Hero.x - x, 0f, 0.05f);
		}
	}

	[Fact]
	public void SaveMeSpendsALifeAndReloadsTheRunKeepingItsScore()
	{
		using (Game game = new Game("LifeCount=2\n"))
		{
			// Save-me is pressed right after the hit, and its score is kept to compare.
			string hit = Score(game.InRun().Run("wait 8.5", "show"));
			string run = game.Run("press SaveMe", "wait 0.1");
			Assert.Contains("scene InGame\n", run);
			Assert.Equal("1", game.Pref("LifeCount"));
			string carried = game.Pref("GetScore");
			// The carried score may be one above the score shown at the hit.
			Assert.InRange(int.Parse(carried) - int.Parse(hit.Split(' ')[0]), 0, 1);
			run = game.Run("wait 1", "show");
			// One second later the run shows the carried score plus 5. With no saved best it shows
			// 0 after the slash.
			Assert.Equal((int.Parse(carried) + 5) + " / 0", Score(run));
			Assert.Contains("label \"1\" [101,151", run);
			// The reloaded run puts the hero back near the start.
			Assert.InRange(Hero.x, 1f, 3f);
			// A new run from the menu carries nothing.
			run = game.Run("press Pause", "wait 0.1", "press Menu", "wait 0.1", "press TapToPlay", "wait 0.1", "show");
			Assert.Equal("0 / 0", Score(run));
		}
	}

	[Fact]
	public void SaveMeWithNoLifeLeftShowsTheNoMoneyPanelThenGameOver()
	{
		using (Game game = new Game("LifeCount=0\n"))
		{
			// With no life left, the scene does not reload and the no-money panel shows first.
			string run = game.InRun().Run("wait 8.5", "press SaveMe", "wait 0.1", "show");
			Assert.DoesNotContain("scene InGame\n", run);
			Assert.Contains("texture NoMoney_1_7", run);
			Assert.DoesNotContain("button Restart", run);
			run = game.Run("wait 1", "show");
			Assert.DoesNotContain("NoMoney_1_7", run);
			Assert.Contains("button Restart", run);
		}
	}

	[Fact]
	public void GameOverSavesTheBestScoreAndCoinsAndRestartStartsFromZero()
	{
		using (Game game = new Game("Score=20\n"))
		{
			string run = game.InRun().Run("wait 11.5", "show");
			// Game over stops time but stays in the run scene.
			Assert.Contains("scene InGame, time scale 0", run);
			Assert.Contains("texture NewHighScore_1_7", run);
			Assert.Contains("button Gift", run);
			string best = game.Pref("Score");
			Assert.True(int.Parse(best) > 20);
			// Three coins were collected from 0; in the next test 5 saved plus 3 gives 8.
			Assert.Equal("3", game.Pref("Coins"));
			Assert.Contains("label \"" + best + "\" [1011,461", run);
			run = game.Run("press Restart", "wait 1", "show");
			Assert.Contains("scene InGame\n", run);
			// The restarted run starts from 0, so after 1 s it shows 5 over the new best.
			Assert.Equal("5 / " + best, Score(run));
			// The second run also ends by 11.5 s, and Menu then leaves to the menu scene.
			Assert.Contains("scene Menu", game.Run("wait 11.5", "press Menu"));
		}
	}

	[Fact]
	public void GameOverBelowTheBestKeepsItAndOffersNoGift()
	{
		using (Game game = new Game("Score=1000\nCoins=5\n"))
		{
			string run = game.InRun().Run("wait 11.5", "show");
			Assert.Contains("button InactiveGift", run);
			Assert.DoesNotContain("NewHighScore_1_7", run);
			Assert.Equal("1000", game.Pref("Score"));
			Assert.Equal("8", game.Pref("Coins"));
		}
	}

	[Fact]
	public void HelpStopsTimeAndAudioUntilClose()
	{
		using (Game game = new Game())
		{
			string screen = game.InRun().Run("press Help", "wait 0.1", "show");
			Assert.Contains("time scale 0, audio paused", screen);
			Assert.Contains("texture HelpBG_1_7 [441,151 984x682]", screen);
			float x = Hero.x;
			game.Run("wait 1");
			Assert.Equal(x, Hero.x);
			screen = game.Run("press Close", "wait 0.5", "show");
			Assert.Contains("time scale 1\n", screen);
			Assert.DoesNotContain("HelpBG_1_7", screen);
			Assert.True(Hero.x > x);
		}
	}

	[Fact]
	public void TappingTheEmptyBoostMeterGivesTheFastUnicornForm()
	{
		using (Game game = new Game())
		{
			// (1446,788) is the boost meter; the dumps before and after the tap give the two
			// scores compared below.
			string run = game.InRun().Run("wait 1", "show", "tap 1446 788", "wait 0.5", "show");
			Assert.Contains("log: HIT!!!", run);
			Assert.Contains("sprite unicornSprite", run);
			Assert.Contains("object Nyan", run);
			string[] scores = Regex.Matches(run, "label \"([0-9]+) / 0\" \\[101,11 ").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
			Assert.Equal(new[] { "5", "24" }, scores);
			// The powered score runs 15 a second on the whole run time: 1.6 s x 15.
			run = game.Run("wait 0.3", "show");
			Assert.Equal("29 / 0", Score(run));
			// While boosted, the background offset runs at 0.35 per second of Time.time instead of
			// 0.05.
			Assert.Contains("offset (" + (Time.time * 0.35f).ToString("0.00"), run);
			Assert.InRange(GameObject.FindGameObjectWithTag("Player").rigidbody.velocity.x, 8f, 30f);
			// Once the meter is full the hero is back in its own form and the score goes on 5 a second.
			Assert.Equal("34 / 0", Score(game.Run("wait 0.7", "show")));
		}
	}

	[Fact]
	public void BoostMeterFillsToSixHundredThenDrainsBackToRed()
	{
		using (Game game = new Game())
		{
			// A tap away from the meter leaves it empty and starts nothing.
			string run = game.InRun().Run("tap 900 300", "show");
			Assert.Equal(0f, Cutoff(run));
			Assert.DoesNotContain("HIT!!!", run);
			run = game.Run("tap 1446 788", "wait 0.5", "show");
			// Half a second after the tap the meter is about half full, so it fills in about a
			// second.
			Assert.InRange(Cutoff(run), 0.45f, 0.55f);
			Assert.Contains("object Black", run);
			// A tap while it fills starts nothing new.
			run = game.Run("tap 1446 788", "wait 0.45", "show");
			Assert.DoesNotContain("HIT!!!", run);
			Assert.InRange(Cutoff(run), 0.95f, 1f);
			run = game.Run("wait 1", "show");
			// One second after filling it is back near half, and the hero has its own sprite
			// again.
			Assert.InRange(Cutoff(run), 0.45f, 0.55f);
			Assert.Contains("sprite onlyHero", run);
			run = game.Run("wait 1.1", "show");
			// After 2.1 s more the meter is empty and red, and a tap starts a boost again.
			Assert.Equal(0f, Cutoff(run));
			Assert.Contains("object Red", run);
			Assert.Contains("HIT!!!", game.Run("tap 1446 788"));
		}
	}

	/// <summary>
	/// Reads the boost meter's _Cutoff value from the dump.
	/// </summary>
	static float Cutoff(string screen) { return float.Parse(Regex.Match(screen, "_Cutoff ([0-9.]+)").Groups[1].Value); }

	[Fact]
	public void BackgroundScrollsWithTimeAndStopsOnAHit()
	{
		using (Game game = new Game())
		{
			string run = game.InRun().Run("wait 2", "show");
			// The normal scroll is Time.time times 0.05, printed with two decimals.
			Assert.Contains("offset (" + (Time.time * 0.05f).ToString("0.00") + ", 0.00)", run);
			run = game.Run("wait 6.5", "show");
			// Captures the offset just after the hit; a second later it must be unchanged.
			string stopped = Regex.Match(run, "object Background .* offset \\(([0-9.]+)").Groups[1].Value;
			Assert.Contains("offset (" + stopped, game.Run("wait 1", "show"));
			Assert.NotEqual((Time.time * 0.05f).ToString("0.00"), stopped);
		}
	}

	[Theory]
	[InlineData(1920, 1080, 1f)]
	[InlineData(1024, 768, 2f)]
	[InlineData(1280, 800, 1.2f)]
	[InlineData(960, 640, 1.5f)]
	public void CameraFollowsTheHeroWithALeadByRatio(int width, int height, float lead)
	{
		using (Game game = new Game("", width, height))
		{
			game.InRun().Run("wait 1.5");
			float target = GameObject.FindGameObjectWithTag("CameraTarget").transform.position.x;
			// The camera sits the lead left of the target, and the lead depends on resolution: 2
			// units at 1024x768 and 1 at 1920x1080.
			Assert.Equal(target - lead, Camera.main.transform.position.x, 3);
			// The target stays 15.6 × 0.24 = 3.744 units ahead of the hero.
			Assert.Equal(Hero.x + 15.6f * 0.24f, target, 3);
		}
	}

	[Fact]
	public void DestroyerRemovesPassedSmokeAndObstacles()
	{
		using (Game game = new Game())
		{
			// The jump at 7.4 s passes the obstacle, which is still present a second later but
			// gone after one more.
			string run = game.InRun().Run("wait 7.4", "hold 960 300 0.5", "wait 1", "show");
			Assert.Contains("object Obstacle", run);
			Assert.DoesNotContain("object Obstacle", game.Run("wait 1", "show"));
		}
		using (Game game = new Game())
		{
			// A boost tap leaves smoke near x 0, removed within 2 s as the hero moves on.
			Assert.Contains("object Smoke(Clone) (0", game.InRun().Run("tap 1446 788", "show"));
			Assert.DoesNotContain("object Smoke(Clone) (0", game.Run("wait 2", "show"));
		}
	}

	[Fact]
	public void StorageAndDontDestroyOutliveASceneLoadHoldingTheLatestScore()
	{
		using (Game game = new Game())
		{
			string score = Score(game.InRun().Run("wait 1", "show"));
			game.Run("load Menu");
			// After loading the menu, the Storage object is still present while the hero is gone.
			Assert.Contains(Engine.Objects, o => o.name == "Storage");
			Assert.DoesNotContain(Engine.Objects, o => o.name == "Hero");
			// The stored save-me score equals the current score shown before the load.
			Assert.Equal(score.Split(' ')[0], Storage.CurrScoreForSaveMe.ToString());
		}
	}
}
