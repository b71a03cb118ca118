// Stand-in for Unity's Social API (UnityEngine.Social, UnityEngine.SocialPlatforms): nobody is signed in, so sign-in and score reports answer false and the leaderboard UI only logs.
using System;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		bool authenticated { get; }
		void Authenticate(Action<bool> callback);
	}

	class LocalUser : ILocalUser
	{
		public bool authenticated { get { return false; } }
		public void Authenticate(Action<bool> callback) { callback?.Invoke(false); }
	}
}

namespace UnityEngine
{
	public static class Social
	{
		static readonly ILocalUser user = new LocalUser();

		public static ILocalUser localUser { get { return user; } }

		public static void ReportScore(long score, string board, Action<bool> callback) { callback?.Invoke(false); }

		public static void ShowLeaderboardUI() { Debug.Log("leaderboard: not signed in"); }
	}
}
