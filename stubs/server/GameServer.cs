// Stand-in for the game's server: a small HTTP server on a loopback port that answers the
// endpoints the game calls, in the JSON shapes of src/Backend/Shared/Model. Its sale events, video
// advert order and scoreboard ranks come from data.json beside it; its accounts and scores live
// in memory.
// Paths are read with their empty parts dropped, so "//useraccount/updateuser/" reaches the same
// handler as "useraccount/updateuser".
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading;

namespace Server
{
	/// <summary>
	/// The game server stand-in: the start-up sync, user accounts, the weekly scoreboard, and a
	/// record of push registrations and queries.
	/// </summary>
	public class GameServer : IDisposable
	{
		private static readonly DateTime FIRST_MONDAY = new DateTime(1970, 1, 5, 0, 0, 0, DateTimeKind.Utc);

		private readonly HttpListener listener = new HttpListener();
		private readonly JsonObject data;
		private readonly DateTime started = DateTime.UtcNow;
		private readonly Dictionary<(int week, int id), JsonObject> scores = new Dictionary<(int week, int id), JsonObject>();

		/// <summary>The accounts by id, each with the fields last sent for it.</summary>
		public readonly Dictionary<int, JsonObject> accounts = new Dictionary<int, JsonObject>();

		/// <summary>The push registrations and queries received, each its path and body.</summary>
		public readonly List<string> recorded = new List<string>();

		public GameServer(int port, string dataFile)
		{
			data = JsonNode.Parse(File.ReadAllText(dataFile)).AsObject();
			listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			listener.Start();
			new Thread(Serve) { IsBackground = true }.Start();
		}

		/// <summary>Starts the server on the port given (8765 by default) and runs until stopped.</summary>
		public static void Main(string[] args)
		{
			int port = args.Length > 0 ? int.Parse(args[0]) : 8765;
			using (new GameServer(port, Path.Combine(AppContext.BaseDirectory, "data.json")))
			{
				Console.WriteLine("game server stand-in listening on http://127.0.0.1:" + port + "/");
				Thread.Sleep(Timeout.Infinite);
			}
		}

		public void Dispose()
		{
			listener.Close();
		}

		/// <summary>Answers one request at a time, so the state needs no lock.</summary>
		private void Serve()
		{
			while (true)
			{
				HttpListenerContext context;
				try
				{
					context = listener.GetContext();
				}
				catch (Exception)
				{
					return;
				}
				string path = string.Join("/", context.Request.Url.AbsolutePath.Split('/', StringSplitOptions.RemoveEmptyEntries));
				string body = new StreamReader(context.Request.InputStream).ReadToEnd();
				Console.WriteLine("server: " + context.Request.HttpMethod + " " + path);
				int status = 200;
				JsonNode answer;
				try
				{
					answer = Answer(path, body.Length > 0 ? JsonNode.Parse(body).AsObject() : new JsonObject());
					if (answer == null) status = 403;
				}
				catch (KeyNotFoundException)
				{
					answer = null;
					status = 404;
				}
				catch (Exception)
				{
					answer = null;
					status = 400;
				}
				byte[] reply = Encoding.UTF8.GetBytes(answer == null ? "" : answer.ToJsonString());
				context.Response.StatusCode = status;
				context.Response.ContentType = "application/json";
				context.Response.OutputStream.Write(reply, 0, reply.Length);
				context.Response.Close();
			}
		}

		/// <summary>The answer to a request; null refuses it.</summary>
		private JsonNode Answer(string path, JsonObject request)
		{
			switch (path)
			{
				case "bulk/client/init":
					return BulkClientInit((string)request["country"]);
				case "useraccount/generateuser":
					return GenerateUser();
				case "useraccount/updateuser":
					return UpdateUser(request);
				case "leaderboard/weeklyscoreboard/setscore":
					return SetScore(request);
			}
			if (path == "facebook/query" || path.StartsWith("pushnotifications/device/"))
			{
				recorded.Add(path + " " + request.ToJsonString());
				return new JsonObject();
			}
			throw new KeyNotFoundException(path);
		}

		private JsonNode BulkClientInit(string country)
		{
			DateTime now = DateTime.UtcNow;
			int week = Week(now);
			DateTime weekStart = FIRST_MONDAY.AddDays(7 * week);
			return new JsonObject
			{
				["weeklyChallengeTimeRemaining"] = new JsonObject
				{
					["milSecondsRemaining"] = (long)(weekStart.AddDays(7) - now).TotalMilliseconds,
					["timestamp"] = Milliseconds(weekStart).ToString()
				},
				["saleEventDTO"] = new JsonObject { ["saleEvents"] = SaleEvents(now) },
				["videoAdvertOrder"] = new JsonObject { ["videoAdverts"] = data["videoAdverts"].DeepClone() },
				["weeklyScoreBoardDTO"] = WeeklyScoreBoard(week, country)
			};
		}

		/// <summary>Each sale event of the data file, counting down its hours from the server's
		/// start.</summary>
		private JsonArray SaleEvents(DateTime now)
		{
			JsonArray saleEvents = new JsonArray();
			foreach (JsonNode sale in data["saleEvents"].AsArray())
			{
				long remaining = (long)(started.AddHours((double)sale["hours"]) - now).TotalMilliseconds;
				saleEvents.Add(new JsonObject
				{
					["saleType"] = sale["saleType"].DeepClone(),
					["itemType"] = sale["itemType"].DeepClone(),
					["amount"] = sale["amount"].DeepClone(),
					["timestamp"] = Milliseconds(started),
					["timeRemaining"] = Math.Max(0, remaining)
				});
			}
			return saleEvents;
		}

		/// <summary>
		/// The week's best scores of that country, highest first, each with its player's account
		/// (the password left out), and the ranks of the data file.
		/// </summary>
		private JsonObject WeeklyScoreBoard(int week, string country)
		{
			JsonArray rows = new JsonArray();
			foreach (JsonObject score in scores.Where(s => s.Key.week == week && (string)s.Value["country"] == country)
				.Select(s => s.Value).OrderByDescending(s => (int)s["score"]))
			{
				JsonObject row = (JsonObject)score.DeepClone();
				JsonObject account = (JsonObject)accounts[(int)score["id"]].DeepClone();
				account.Remove("password");
				row["userAccount"] = account;
				rows.Add(row);
			}
			return new JsonObject { ["currentWeek"] = week, ["weeklyScoreBoardRanks"] = data["weeklyScoreBoardRanks"].DeepClone(), ["scores"] = rows };
		}

		private JsonNode GenerateUser()
		{
			int id = accounts.Count + 1;
			string password = RandomNumberGenerator.GetHexString(16, true);
			accounts[id] = new JsonObject { ["id"] = id, ["password"] = password };
			return accounts[id].DeepClone();
		}

		/// <summary>Keeps the account's fields, if the id and password match.</summary>
		private JsonNode UpdateUser(JsonObject account)
		{
			if (!SignedIn((int)account["id"], (string)account["password"])) return null;
			accounts[(int)account["id"]] = account;
			return new JsonObject();
		}

		/// <summary>
		/// Keeps the week's best score of an account whose id and password match and whose hash is
		/// the MD5 of the sum of id, score and multiplier followed by the country, as the game
		/// makes it.
		/// </summary>
		private JsonNode SetScore(JsonObject request)
		{
			int id = (int)request["id"];
			int score = (int)request["score"];
			int multiplier = (int)request["multiplier"];
			string country = (string)request["country"];
			string hash = Convert.ToHexStringLower(MD5.HashData(Encoding.UTF8.GetBytes((id + score + multiplier) + country)));
			if (!SignedIn(id, (string)request["userIdPasswordDTO"]["password"]) || (string)request["scoreHash"] != hash) return null;
			JsonObject best;
			(int week, int id) key = (Week(DateTime.UtcNow), id);
			if (!scores.TryGetValue(key, out best) || (int)best["score"] < score)
			{
				scores[key] = new JsonObject { ["id"] = id, ["score"] = score, ["multiplier"] = multiplier, ["country"] = country };
			}
			return new JsonObject();
		}

		private bool SignedIn(int id, string password)
		{
			JsonObject account;
			return accounts.TryGetValue(id, out account) && (string)account["password"] == password;
		}

		/// <summary>Weeks run from Monday 00:00 UTC; week 0 starts on 5 January 1970.</summary>
		private static int Week(DateTime now)
		{
			return (int)Math.Floor((now - FIRST_MONDAY).TotalDays / 7);
		}

		private static long Milliseconds(DateTime time)
		{
			return (long)(time - DateTime.UnixEpoch).TotalMilliseconds;
		}
	}
}
