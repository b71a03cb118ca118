/*
 * Passes a named event and its string parameters straight to FlurryAnalytics.
 */
using UnityEngine;
using System.Collections.Generic;
using Prime31;

public class AnalyticsManager : MonoBehaviour {

	public static void LogEvent (string eventName, Dictionary<string, string> parameters) {
		FlurryAnalytics.logEvent (eventName, parameters);
	}
}
