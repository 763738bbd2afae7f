// Stand-in for the sign-in and leaderboard service (Unity's Social API and the Google Play Games
// plug-in): a service that can't be had here. Activate makes PlayGamesPlatform the active
// platform, Authenticate signs in a local user, ReportScore keeps the best score per board in
// memory and prints it, ShowLeaderboardUI prints the boards.
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		void Authenticate(Action<bool> callback);
	}

	public interface ISocialPlatform
	{
		ILocalUser localUser { get; }
		void ReportScore(long score, string board, Action<bool> callback);
		void ShowLeaderboardUI();
	}
}

namespace UnityEngine
{
	public static class Social
	{
		public static ISocialPlatform Active { get; set; }
		public static ILocalUser localUser { get { return Active.localUser; } }

		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			if (Active == null) callback(false);
			else Active.ReportScore(score, board, callback);
		}

		public static void ShowLeaderboardUI() { Active?.ShowLeaderboardUI(); }
	}
}

namespace GooglePlayGames
{
	using UnityEngine;

	public class PlayGamesPlatform : ISocialPlatform, ILocalUser
	{
		public bool authenticated { get; private set; }
		public readonly Dictionary<string, long> boards = new Dictionary<string, long>();
		public ILocalUser localUser { get { return this; } }

		public static PlayGamesPlatform Activate()
		{
			if (!(Social.Active is PlayGamesPlatform)) Social.Active = new PlayGamesPlatform();
			return (PlayGamesPlatform)Social.Active;
		}

		public void Authenticate(Action<bool> callback)
		{
			authenticated = true;
			callback(true);
		}

		public void ReportScore(long score, string board, Action<bool> callback)
		{
			if (!authenticated)
			{
				callback(false);
				return;
			}
			if (!boards.TryGetValue(board, out long best) || score > best) boards[board] = score;
			Debug.Log("ReportScore: " + board + " " + score);
			callback(true);
		}

		public void ShowLeaderboardUI()
		{
			Debug.Log("Leaderboards:" + (boards.Count == 0 ? " none" : ""));
			foreach (var b in boards) Debug.Log("  " + b.Key + " " + b.Value);
		}
	}
}
