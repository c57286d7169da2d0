/*
 * Drives the player example through the Game fixture across the splash, menu, credits, lives shop,
 * background tilt and scroll test, then checks the printed lines: scene loads, drawn GUI items
 * with their screen rects, music and sound reports, and saved prefs. Each test makes its own Game,
 * which resets the scripts' statics and writes a fresh prefs file, and disposes of it so that file
 * is deleted. The asserted strings follow GUIItem.ToString, so a prefix such as [101,11 fixes a
 * control's position in pixels.
 */
using Xunit;

public class MenuTests
{
	[Fact]
	public void SplashLoadsTheMenuAfterThreeSeconds()
	{
		using (Game game = new Game())
		{
			// After 2.9 seconds there is no menu yet, and after 0.2 more (3.1 in total) it has
			// loaded, which brackets the three-second splash.
			Assert.DoesNotContain("scene Menu", game.Run("wait 2.9"));
			Assert.Contains("scene Menu", game.Run("wait 0.2"));
		}
	}

	[Fact]
	public void MenuHudReadsTheSavedPrefsWithThreeLivesWhenNoneAreSaved()
	{
		using (Game game = new Game("Score=1200\nCoins=700\n"))
		{
			string screen = game.AtMenu().Show();
			// The three HUD numbers sit in one column at x 101, 70 pixels apart: score at y 11,
			// coins at 81 and lives at 151.
			Assert.Contains("label \"1200\" [101,11", screen);
			Assert.Contains("label \"700\" [101,81", screen);
			Assert.Contains("label \"3\" [101,151", screen);
		}
	}

	[Fact]
	public void TapToPlayLoadsTheRun()
	{
		using (Game game = new Game())
			Assert.Contains("scene InGame", game.AtMenu().Run("press TapToPlay"));
	}

	[Fact]
	public void MusicToggleMutesTheMenuAndLeavesTheRunWithoutMusic()
	{
		using (Game game = new Game())
		{
			Assert.Contains("music MenuSound muted", game.AtMenu().Run("press Music", "show"));
			string run = game.Run("press TapToPlay", "wait 1", "show");
			Assert.DoesNotContain("music", run);
		}
	}

	[Fact]
	public void SoundToggleSilencesCoinsHitsAndTheGhost()
	{
		using (Game game = new Game())
		{
			string run = game.AtMenu().Run("press Sound", "press TapToPlay", "wait 9", "show");
			// In the run, the lives label is at y 81. It still reads 3 after nine seconds, while a
			// vibrate line is printed and no sound line is.
			Assert.Contains("label \"3\" [101,81", run);
			Assert.Contains("vibrate", run);
			Assert.DoesNotContain("sound ", run);
		}
	}

	[Fact]
	public void CreditsScrollWithADragGlideOnAFlickBounceAndClose()
	{
		using (Game game = new Game())
		{
			string screen = game.AtMenu().Run("press About", "wait 0.1", "show");
			Assert.Contains("scroll 0,0 [584,173", screen);
			// While the credits are open, TapToPlay is drawn with the disabled suffix. After
			// Close, the newline right after its rect shows the suffix is gone.
			Assert.Contains("button TapToPlay [701,701 455x131] disabled", screen);
			// The drag scrolls to 300, and one second of glide carries it on to 960.
			Assert.Contains("scroll 0,300 ", game.Run("drag 900 600 -30", "show"));
			Assert.Contains("scroll 0,960 ", game.Run("wait 1", "show"));
			// A flick past the end is held at the end, then glides back.
			Assert.Contains("scroll 0,1486 ", game.Run("drag 900 600 -140", "show"));
			// From the held end at 1486, the view glides back to 711 within 0.1 seconds.
			Assert.Contains("scroll 0,711 ", game.Run("wait 0.1", "show"));
			screen = game.Run("press Close", "wait 0.1", "show");
			Assert.DoesNotContain("credits_1_7", screen);
			Assert.Contains("button TapToPlay [701,701 455x131]\n", screen);
		}
	}

	[Fact]
	public void EachLifePackCostsItsPriceAndIsSavedAtOnce()
	{
		using (Game game = new Game("Coins=50000\nLifeCount=0\n"))
		{
			game.AtMenu().Run("press BuyLives", "press Buy1");
			// Traced from 50000 coins: Buy1 costs 5000 for 1 life, Buy2 costs 10000 for 5, Buy3
			// costs 15000 for 10, and Buy4 costs 20000 for 15, ending at 0 coins and 31 lives.
			Assert.Equal(new[] { "45000", "1" }, new[] { game.Pref("Coins"), game.Pref("LifeCount") });
			game.Run("press Buy2");
			Assert.Equal(new[] { "35000", "6" }, new[] { game.Pref("Coins"), game.Pref("LifeCount") });
			game.Run("press Buy3");
			Assert.Equal(new[] { "20000", "16" }, new[] { game.Pref("Coins"), game.Pref("LifeCount") });
			// Exactly the price is enough.
			game.Run("press Buy4");
			Assert.Equal(new[] { "0", "31" }, new[] { game.Pref("Coins"), game.Pref("LifeCount") });
			Assert.Contains("label \"31\" [101,151", game.Run("wait 0.1", "show"));
		}
	}

	[Fact]
	public void ShortBalanceShowsTheNoticeUntilTwoSecondsOrATap()
	{
		using (Game game = new Game("Coins=4999\n"))
		{
			// 4999 coins is one short of Buy1's 5000, so the notice shows and the saved coins stay
			// as they were.
			Assert.Contains("texture NoMoney_1_7", game.AtMenu().Run("press BuyLives", "press Buy1", "show"));
			Assert.Equal("4999", game.Pref("Coins"));
			Assert.Contains("NoMoney_1_7", game.Run("wait 1.9", "show"));
			// The notice is still drawn at 1.9 seconds and gone at 2.1.
			Assert.DoesNotContain("NoMoney_1_7", game.Run("wait 0.2", "show"));
			game.Run("press Buy4");
			// After Buy4 is pressed, a tap at 10,10 leaves no notice drawn.
			Assert.DoesNotContain("NoMoney_1_7", game.Run("tap 10 10", "show"));
			string screen = game.Run("press Close", "wait 0.1", "show");
			Assert.DoesNotContain("BuyLivesBG_1_7", screen);
			Assert.Contains("button TapToPlay [701,701 455x131]\n", screen);
		}
	}

	[Fact]
	public void BackgroundPansWithTiltOneAxisAtATime()
	{
		using (Game game = new Game())
		{
			game.AtMenu();
			// The first tilt moves the offset on x only. The second moves it on y only, leaving x
			// at 0.10. The third, at 0.1 on both axes, changes neither.
			Assert.Contains("object Background (0.00, 0.00, 10.00) offset (0.10, 0.00)", game.Run("tilt 0.5 0.5", "wait 1", "show"));
			Assert.Contains("offset (0.10, -0.10)", game.Run("tilt 0.1 -0.5", "wait 1", "show"));
			Assert.Contains("offset (0.10, -0.10)", game.Run("tilt 0.1 0.1", "wait 1", "show"));
		}
	}

	[Fact]
	public void ScrollTestScrollbarFollowsATouchDrag()
	{
		using (Game game = new Game())
		{
			string screen = game.Run("load ScrollTest", "wait 0.1", "show");
			// The texture is drawn 100 pixels right of and below the view's corner, and it is 1000
			// tall against the view's 800.
			Assert.Contains("scroll 0,0 [601,201 800x800]", screen);
			Assert.Contains("texture credits [701,301 500x1000]", screen);
			// A drag of -3 puts the scrollbar at 6, and a further drag of -10 puts it at 9.
			Assert.Contains("scrollbar 6 ", game.Run("drag 900 500 -3", "show"));
			Assert.Contains("scrollbar 9 ", game.Run("drag 900 500 -10", "show"));
		}
	}

	/// <summary>
	/// Aspect 1.33 picks 1_3, 1.6 picks 1_6 and 1.5 picks 1_5. Aspect 1.42 picks 1_7, as does the
	/// 1.78 of the default 1920x1080 used by the other tests.
	/// </summary>
	[Theory]
	[InlineData(1024, 768, "1_3")]
	[InlineData(1280, 800, "1_6")]
	[InlineData(960, 640, "1_5")]
	[InlineData(1420, 1000, "1_7")]
	public void EachRatioPicksItsLayout(int width, int height, string layout)
	{
		using (Game game = new Game("", width, height))
		{
			string screen = game.AtMenu().Run("press BuyLives", "wait 0.1", "show");
			Assert.Contains("texture ScoreIcon_" + layout, screen);
			Assert.Contains("texture BuyLivesBG_" + layout, screen);
			Assert.Contains("texture credits_" + layout, game.Run("press Close", "press About", "wait 0.1", "show"));
		}
	}
}
