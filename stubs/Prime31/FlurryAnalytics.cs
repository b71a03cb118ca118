// Stand-in for Prime31's FlurryAnalytics: each event is written through Debug.Log instead of being sent.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Prime31
{
	public static class FlurryAnalytics
	{
		public static void logEvent(string eventName) { Debug.Log("Flurry: " + eventName); }

		public static void logEvent(string eventName, Dictionary<string, string> parameters)
		{
			if (parameters == null || parameters.Count == 0) { logEvent(eventName); return; }
			Debug.Log("Flurry: " + eventName + " {" + string.Join(", ", parameters.Select(p => p.Key + "=" + p.Value)) + "}");
		}
	}
}
