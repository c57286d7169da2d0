/*
 * Tests the leaderboard fetch, the gift form's score submission and the pause menu. Each Server
 * writes tab-separated scores to a temp file, starts HighScoreServer on a free loopback port and
 * sets HttpClient.DefaultProxy to it, so the game's requests reach that server whatever host they
 * name. Disposing stops the server, points the proxy at a port where nothing listens and deletes
 * the file, so the next test finds no server unless it makes one. Server.Down on its own gives the
 * unreachable case. Each Game is driven by scripted "press", "tap", "type" and "wait" steps, and
 * the tests match the text that "show" returns.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using Microsoft.AspNetCore.Builder;
using Xunit;

/// <summary>The high-score server's stand-in on a free local port, which the game reaches through the proxy setting.</summary>
sealed class Server : IDisposable
{
	/// <summary>
	/// GetTempFileName creates the file at once, and the submit test reads it back to find the line
	/// the server wrote.
	/// </summary>
	public readonly string DataFile = Path.GetTempFileName();
	readonly WebApplication app;

	public Server(string scores)
	{
		File.WriteAllText(DataFile, scores);
		int port = FreePort();
		app = HighScoreServer.Start(port, DataFile);
		// DefaultProxy is process-wide, so a later Server or Down call replaces this setting for
		// every test.
		HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + port);
	}

	/// <summary>Points the proxy setting at a local port where nothing listens.</summary>
	public static void Down() { HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + FreePort()); }

	static int FreePort()
	{
		// Port 0 makes the OS choose an unused port; stopping the listener frees that port for the
		// caller to bind.
		TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		int port = ((IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop();
		return port;
	}

	public void Dispose()
	{
		// Wait blocks until the server has stopped, before the proxy and file are torn down.
		app.StopAsync().Wait();
		Down();
		File.Delete(DataFile);
	}
}

public class OnlineTests
{
	/// <summary>
	/// Each line holds a name, phone and score. By score the order is Bob 900, Dee 700, Ann 500,
	/// Eve 300, Cid 100, Fay 50, so phone 444 (Dee) ranks 2, phone 111 (Ann) ranks 3 and Fay falls
	/// outside the top five.
	/// </summary>
	const string SixScores = "Ann\t111\t500\nBob\t222\t900\nCid\t333\t100\nDee\t444\t700\nEve\t555\t300\nFay\t666\t50\n";

	[Fact]
	public void LeaderboardShowsTheTopFiveAndThePlayersRankOncePerPress()
	{
		using (Server server = new Server(SixScores))
		using (Game game = new Game("Phone=444\n"))
		{
			string screen = game.AtMenu().Run("press Leaderboards", "wait 0.5", "show");
			// Rows start at y 286; Cid, fifth by score, sits in the last row at 789.
			Assert.Contains("label \"Bob\" [626,286", screen);
			Assert.Contains("label \"900\" [1051,286", screen);
			Assert.Contains("label \"Cid\" [626,789", screen);
			Assert.DoesNotContain("Fay", screen);
			Assert.Contains("label \"2\" [801,931", screen);
			// One press must log exactly one success, not one per row or retry.
			Assert.Single(System.Text.RegularExpressions.Regex.Matches(screen, "log: Success"));
			screen = game.Run("press Close", "wait 0.1", "show");
			Assert.DoesNotContain("\"Bob\"", screen);
			Assert.Contains("button TapToPlay [701,701 455x131]\n", screen);
		}
		// A list shorter than five leaves the rest of the table empty.
		using (Server server = new Server("Ann\t111\t500\nBob\t222\t900\n"))
		using (Game game = new Game("Phone=111\n"))
		{
			string screen = game.AtMenu().Run("press Leaderboards", "wait 0.5", "show");
			// Ann's 500 is second after Bob's 900, so it fills the second row at y 414, and phone
			// 111 ranks 2.
			Assert.Contains("label \"500\" [1051,414", screen);
			Assert.Contains("label \"2\" [801,931", screen);
			Assert.DoesNotContain("FETCHING", screen);
		}
	}

	/// <summary>
	/// Each resolution gets its own menu layout, so every layout's Leaderboards button is checked
	/// for a working fetch.
	/// </summary>
	[Theory]
	[InlineData(1024, 768)]
	[InlineData(1280, 800)]
	[InlineData(960, 640)]
	public void EveryLayoutsLeaderboardsButtonFetches(int width, int height)
	{
		using (Server server = new Server(SixScores))
		using (Game game = new Game("Phone=111\n", width, height))
			Assert.Contains("log: my rank = 3", game.AtMenu().Run("press Leaderboards", "wait 0.5"));
	}

	[Fact]
	public void LeaderboardShowsTheErrorWhenTheServerIsDownOrThePhoneUnknown()
	{
		// The text, spelling included, must match the label exactly.
		const string error = "label \"AN UNEXPECTED ERROR OCCURED...PLEASE TRY LATER\"";
		// Called before the Game is built, so its first fetch finds no server.
		Server.Down();
		using (Game game = new Game("Phone=111\n"))
			Assert.Contains(error, game.AtMenu().Run("press Leaderboards", "wait 0.5", "show"));
		using (Server server = new Server(SixScores))
		using (Game game = new Game("Phone=999\n"))
		{
			// Phone 999 is in no line, so the table still fills with Bob first while the rank
			// shows the error.
			string screen = game.AtMenu().Run("press Leaderboards", "wait 0.5", "show");
			Assert.Contains(error, screen);
			Assert.Contains("label \"Bob\" [626,286", screen);
		}
	}

	static Game AtTheGiftForm(Game game)
	{
		// A run ends by 11.5 s, and with no saved best the Gift button is offered.
		game.InRun().Run("wait 11.5", "press Gift", "wait 0.1");
		return game;
	}

	[Fact]
	public void GiftFormSendsTheNewBestScoreAndTheLeaderboardRanksItsPhone()
	{
		using (Server server = new Server(SixScores))
		using (Game game = new Game())
		{
			string screen = AtTheGiftForm(game).Show();
			// An empty field at the form's position shows the form is open instead of the Restart
			// button.
			Assert.Contains("field \"\" [881,301", screen);
			Assert.DoesNotContain("button Restart", screen);
			// The taps at y 340 and y 460 focus the name and phone fields before typing.
			screen = game.Run("tap 1080 340", "type Zed", "tap 1080 460", "type 777", "press Submit", "wait 0.1", "show");
			string best = game.Pref("Score");
			// The server appends name, phone and the saved best score as one tab-separated line.
			Assert.Contains("Zed\t777\t" + best, File.ReadAllText(server.DataFile));
			Assert.Equal("777", game.Pref("Phone"));
			Assert.DoesNotContain("field", screen);
			Assert.Contains("button Restart", screen);
			// Zed's new phone is then looked up among seven entries on the server.
			Assert.Contains("log: my rank = 6", game.Run("press Menu", "wait 0.1", "press Leaderboards", "wait 0.5"));
		}
	}

	[Fact]
	public void GiftFormWithAnEmptyFieldOrNoServerKeepsTheFormAndSays()
	{
		Server.Down();
		using (Game game = new Game())
		{
			// Only the name is filled, so the form refuses without saving a Phone pref.
			string screen = AtTheGiftForm(game).Run("tap 1080 340", "type Zed", "press Submit", "wait 0.1", "show");
			Assert.Contains("label \"PLEASE FILL IN YOUR NAME AND PHONE\"", screen);
			Assert.Null(game.Pref("Phone"));
			// With both fields filled, the request still fails because Down left no server; the
			// typed phone stays in its field.
			screen = game.Run("tap 1080 460", "type 777", "press Submit", "wait 0.1", "show");
			Assert.Contains("label \"AN UNEXPECTED ERROR OCCURED...PLEASE TRY LATER\"", screen);
			Assert.Contains("field \"777\"", screen);
		}
	}

	[Fact]
	public void PauseStopsTimeAndAudioThenResumesRestartsOrGoesToTheMenu()
	{
		using (Game game = new Game())
		{
			string screen = game.InRun().Run("wait 2", "press Pause", "wait 0.1", "show");
			Assert.Contains("time scale 0, audio paused", screen);
			Assert.Contains("button Resume [501,601 147x150]", screen);
			// The hero's x stays fixed through a one-second wait only while time is stopped.
			float x = RunTests.Hero.x;
			game.Run("wait 1");
			Assert.Equal(x, RunTests.Hero.x);
			screen = game.Run("press Resume", "wait 0.5", "show");
			Assert.Contains("time scale 1\n", screen);
			Assert.DoesNotContain("button Resume", screen);
			Assert.True(RunTests.Hero.x > x);
			// Restart reloads the run scene and clears the carried score in GetScore.
			Assert.Contains("scene InGame\n", game.Run("press Pause", "wait 0.1", "press Restart", "wait 0.1"));
			Assert.Equal("0", game.Pref("GetScore"));
			Assert.Contains("scene Menu\n", game.Run("press Pause", "wait 0.1", "press Menu", "wait 0.1"));
			// Leaving through the menu restores the normal time scale.
			Assert.Contains("scene Menu, time scale 1\n", game.Show());
		}
	}
}
