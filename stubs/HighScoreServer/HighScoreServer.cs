// Stand-in for the game's high-score server (not the real one). It keeps the scores in a plain text
// file, one name<TAB>phone<TAB>score a line, and answers the three pages the game asks for under
// /highScore/, for any host name on its port, so the game reaches it through http_proxy.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

public static class HighScoreServer
{
	public static void Main(string[] args)
	{
		int port = 8088;
		string data = "scores.txt";
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			if (args[i] == "--port")
				port = int.Parse(args[i + 1]);
			else if (args[i] == "--data")
				data = args[i + 1];
		}
		WebApplication app = Start(port, data);
		Console.WriteLine("high-score server on 127.0.0.1:" + port + ", scores in " + data);
		app.WaitForShutdown();
	}

	/// <summary>Serves on 127.0.0.1 at the port until the app is stopped.</summary>
	public static WebApplication Start(int port, string dataFile)
	{
		WebApplicationBuilder builder = WebApplication.CreateBuilder();
		builder.Logging.ClearProviders();
		builder.WebHost.UseUrls("http://127.0.0.1:" + port);
		WebApplication app = builder.Build();
		object gate = new object();

		// The top five by score, as name</next>score</next>... for the leaderboard's split.
		app.Map("/highScore/getScore.php", () =>
		{
			lock (gate)
				return string.Join("</next>", Read(dataFile).Take(5).SelectMany(s => new[] { s[0], s[2] }));
		});
		app.MapPost("/highScore/getRank.php", (HttpRequest request) =>
		{
			string phone = request.Form["phone"];
			lock (gate)
			{
				List<string[]> scores = Read(dataFile);
				int rank = scores.FindIndex(s => s[1] == phone) + 1;
				return rank == 0 ? "no score for this phone" : "success" + rank;
			}
		});
		// A better score replaces the one kept for that phone.
		app.MapPost("/highScore/setScore.php", (HttpRequest request) =>
		{
			string name = request.Form["name"], phone = request.Form["phone"];
			int score;
			if (string.IsNullOrEmpty(name) || string.IsNullOrEmpty(phone) || !int.TryParse(request.Form["score"], out score))
				return "name, phone and score are needed";
			lock (gate)
			{
				List<string[]> scores = Read(dataFile);
				string[] old = scores.Find(s => s[1] == phone);
				if (old == null || int.Parse(old[2]) < score)
				{
					scores.Remove(old);
					scores.Add(new[] { name, phone, score.ToString() });
					File.WriteAllLines(dataFile, scores.Select(s => string.Join("\t", s)));
				}
				return "success";
			}
		});
		app.Start();
		return app;
	}

	/// <summary>The kept scores, best first.</summary>
	static List<string[]> Read(string dataFile)
	{
		if (!File.Exists(dataFile))
			return new List<string[]>();
		return File.ReadAllLines(dataFile).Select(l => l.Split('\t')).Where(s => s.Length == 3)
			.OrderByDescending(s => int.Parse(s[2])).ToList();
	}
}
