// Stand-in for the Facebook SDK (Facebook.Unity): Init calls back, nobody is logged in, a login or a Graph API call answers with an error. Answers arrive on the next frame, as the SDK's do.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Facebook.Unity
{
	public delegate void InitDelegate();
	public delegate void HideUnityDelegate(bool isUnityShown);
	public delegate void FacebookDelegate<T>(T result) where T : IResult;

	public enum HttpMethod { GET, POST, DELETE }

	public interface IResult
	{
		/// <summary>null when the call succeeded.</summary>
		string Error { get; }
		string RawResult { get; }
		IDictionary<string, object> ResultDictionary { get; }
	}

	public interface ILoginResult : IResult { }

	public interface IGraphResult : IResult
	{
		/// <summary>The picture a Graph call fetched, if any.</summary>
		Texture2D Texture { get; }
	}

	public interface IAppRequestResult : IResult { }

	/// <summary>A failed answer: nobody is signed in.</summary>
	class ErrorResult : ILoginResult, IGraphResult, IAppRequestResult
	{
		public string Error { get { return "not signed in to Facebook"; } }
		public string RawResult { get { return "{\"error\":\"" + Error + "\"}"; } }
		public IDictionary<string, object> ResultDictionary { get; } = new Dictionary<string, object> { { "error", "not signed in to Facebook" } };
		public Texture2D Texture { get { return null; } }
	}

	public static class FB
	{
		static readonly List<Action> pending = new List<Action>();

		public static bool IsInitialized { get; private set; }
		public static bool IsLoggedIn { get { return false; } }

		public static void Init(InitDelegate onInitComplete = null, HideUnityDelegate onHideUnity = null)
		{
			IsInitialized = true;
			Later(() => onInitComplete?.Invoke());
		}

		public static void LogInWithReadPermissions(IEnumerable<string> permissions = null, FacebookDelegate<ILoginResult> callback = null)
		{
			Debug.Log("Facebook: login refused (not signed in)");
			Later(() => callback?.Invoke(new ErrorResult()));
		}

		public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback = null, IDictionary<string, string> formData = null)
		{
			Later(() => callback?.Invoke(new ErrorResult()));
		}

		static void Later(Action a)
		{
			pending.Add(a);
			// Host.Reset clears the event's subscribers, so subscribe again with each call; -= first keeps it to one.
			Host.Frame -= Deliver;
			Host.Frame += Deliver;
		}

		static void Deliver()
		{
			Action[] now = pending.ToArray();
			pending.Clear();
			foreach (Action a in now)
			{
				try { a(); }
				catch (Exception e) { Host.Report(e); }
			}
		}
	}
}
