using UnityEngine;
using UnityEngine.UI;
using Xunit;

// F1, F2, F7, F8 through the player's commands on China–Japan, and the gauges' rules along a whole route.
public class FlightControlTests
{
	const string Fly = "tap play\nwait 4\ntap china\ntap tokyo\nclick FlyButton";
	/// <summary>From the map: the stair car leaves, throttle 0.8, rotate at x ≈ 270 to a 6° nose, the gear up at y ≈ 4 (x ≈ 380);
	/// it climbs ≈ 0.83 u/s (y ≈ 31 at x 1000, 45 at x ≈ 1360).</summary>
	const string TakeOff = Fly + "\nwait 7\nslide throttle 0.8\nwait 14\nhold left 0.6\nwait 5\nclick Gearsup";
	/// <summary>TakeOff with a 10° nose: a steep climb, ≈ 2.2 u/s at 0.8 (y ≈ 11 at the gear up, 76 at x ≈ 975, 200 at x ≈ 2100 where speedAdd stalls it).</summary>
	static readonly string SteepTakeOff = TakeOff.Replace("hold left 0.6", "hold left 1");

	static plane P { get { return plane.instance; } }
	static float X { get { return P.transform.position.x; } }
	static bool On(string name) { return GameObject.Find(name) != null; }
	static string Text(string name) { return GameObject.Find(name).GetComponent<Text>().text; }
	static string Atc { get { return ATCController.instance.atcText.text; } }
	static Color Arrow { get { return GameObject.Find("arrow").GetComponent<MeshRenderer>().material.color; } }
	/// <summary>
	/// DeltaAngle maps eulerAngles into −180 .. 180, e.g. 350° → −10, so a nose-down angle reads
	/// negative.
	/// </summary>
	static float Angle(string name) { return Mathf.DeltaAngle(0, GameObject.Find(name).transform.eulerAngles.z); }

	/// <summary>Lets a second pass at a time until the condition holds (a minute at most).</summary>
	static void Until(Play p, System.Func<bool> done)
	{
		// At most 60 one-second steps. The final assert fails on the last state if the condition
		// never held.
		for (int i = 0; i < 60 && !done(); i++) p.Do("wait 1");
		Assert.True(done());
	}

	[Fact]
	public void F1_StairCarReadyThenAtcClearanceThrottleRotateAndACrashOnTheTakeoffStrip()
	{
		Play p = FlightTests.AfterTutorials();
		p.Do(Fly + "\nslide throttle 0.5\nwait 2");
		Assert.True(On("stairCarGroup"));
		Assert.Equal(0f, P.speed); // the throttle waits for the stair car
		p.Do("wait 2");
		Assert.True(P.throttleReady && !On("stairCarGroup"));
		Assert.Contains("You are clear for takeoff", Text("atcText"));
		Assert.True(On("ATCButton"));
		p.Do("slide throttle 0.8\nwait 13");
		// At throttle 0.8 the speed settles at 1200.
		Assert.Equal(1200f, P.speed);
		Assert.InRange(X, 200f, 300f);
		Assert.Equal(0.35f, P.transform.position.y, 2);
		p.Do("hold left 0.6\nwait 1");
		Assert.InRange(Mathf.DeltaAngle(0, P.transform.eulerAngles.z), 5f, 7f);
		Assert.True(P.takeoff && P.transform.position.y > 0.5f); // y ≈ 0.9
		p.Do("click Gearsup\nslide throttle 0\nwait 1");
		Assert.True(P.crush);
		Assert.Equal(0f, P.transform.position.y); // runwayTakeoff's crash height
		p.Do("wait 3");
		Assert.True(On("ContinueCanvas"));
		// Every passenger counts as dead after this crash (40 of 40).
		Assert.Equal("40", Text("dead"));
	}

	[Fact]
	public void F2_UpDownLeftStallOverspeedFireAndTheFireButton()
	{
		Play p = FlightTests.AfterTutorials();
		p.Do(SteepTakeOff);
		Assert.Equal(Color.red, Arrow); // far below the 45 marker
		p.Do("wait 10\nhold up 2"); // high enough (y ≈ 78 at the fire) for the fire's dive and the stall
		Assert.Equal(1500f, P.speed); // up: to the plane's top speed, over logicS's maxspeed (1260)
		float leastRed = 1;
		// Keeps the least red seen, because the arrow goes green only briefly near the marker
		// before turning red past it.
		for (int i = 0; i < 12; i++) { p.Do("wait 1"); leastRed = Mathf.Min(leastRed, Arrow.r); }
		Assert.True(leastRed < 0.8f && Arrow.r > 0.95f && Arrow.g < 0.2f, "the target-altitude arrow turns green near the 45 marker, red past it: " + leastRed + " -> " + Arrow + " at y " + P.transform.position.y);
		Assert.False(On("FireButton"));
		p.Do("wait 2");
		Assert.True(logicS.instance.overspeedActive && On("FireButton"));
		Assert.Equal("Engine overheated, Put out the fire.", Text("RedstatusTxt"));
		p.Do("wait 1");
		Assert.InRange(Mathf.DeltaAngle(0, P.transform.eulerAngles.z), -10.5f, -9f); // the burning engine pulls the nose down
		p.Do("click FireButton");
		Assert.False(logicS.instance.overspeedActive || On("FireButton") || On("redPanel"));
		p.Do("hold left 1");
		Assert.InRange(Mathf.DeltaAngle(0, P.transform.eulerAngles.z), -1f, 1f);
		p.Do("hold down 4");
		Assert.True(P.speed + P.speedAdd < 550f);
		Assert.Equal("Stall", Text("RedstatusTxt"));
		p.Do("hold up 2");
		Assert.False(On("redPanel"));
		Assert.False(P.crush);
	}

	[Fact]
	public void F7_PauseStopsTimeResumeRetryFliesTheRouteAgainHomeShowsTheAdUnlessNoads()
	{
		Play p = FlightTests.AfterTutorials();
		p.Do(TakeOff + "\nclick PauseButton");
		float x = X;
		p.Do("wait 3");
		// With the game paused, the position must not move and timeScale must be 0.
		Assert.Equal(x, X);
		Assert.Equal(0f, Time.timeScale);
		Assert.True(On("PauseCanvas") && !On("FlyCanvas"));
		p.Do("click ResumeButton\nwait 1");
		Assert.True(X > x + 10f);
		Assert.True(On("FlyCanvas") && !On("PauseCanvas"));
		p.Do("click PauseButton\nclick PauseRetryButton");
		Assert.Equal("china - japan", Application.loadedLevelName);
		Assert.Equal(1f, Time.timeScale);
		// The retry puts the plane back at its start, x 10, with the stair car out again.
		Assert.Equal(10f, X, 1);
		Assert.True(On("stairCarGroup"));
		p.Do("click PauseButton\nclick PauseHomeButton");
		Assert.Contains("Leaderboard score 0 posted", p.output);
		Assert.Contains("Interstitial: shown", p.output);
		Assert.Equal("map", Application.loadedLevelName);
		// Starts from "tap china": the game is already on the map, so "tap play" is skipped.
		p.Do("set noads 1\nwait 4\n" + Fly.Substring(Fly.IndexOf("tap china")) + "\nwait 1\nclick PauseButton\nclick PauseHomeButton");
		Assert.DoesNotContain("Interstitial", p.output);
		Assert.Equal("map", Application.loadedLevelName);
	}

	[Fact]
	public void F8_FastForwardFromX1000BackToNormalAtTheFoodAndAtTheDescent()
	{
		Play p = FlightTests.AfterTutorials();
		p.Do(TakeOff + "\nwait 25\nclick FastForwardButton");
		Assert.True(X < 1000f);
		Assert.Equal(1f, Time.timeScale); // refused before x 1000
		p.Do("wait 7\nslide throttle 0.48\nclick FastForwardButton"); // x ≈ 1030, y ≈ 31: the cruise throttle (at 2x the thrust doubles, so it still climbs: y ≈ 63 at x ≈ 1820)
		Assert.InRange(X, 1000f, 1600f);
		Assert.Equal(2f, Time.timeScale);
		Assert.True(On("NormalSpeedButton") && !On("FastForwardButton"));
		p.Do("wait 30");
		Assert.True(X > 1600f);
		Assert.Equal(1f, Time.timeScale); // the food service
		Assert.True(On("FastForwardButton"));
		p.Do("click FastForwardButton");
		Assert.Equal(2f, Time.timeScale);
		p.Do("wait 60");
		Assert.True(X > 3000f); // x ≈ 3420, y ≈ 126
		Assert.Equal(1f, Time.timeScale); // the descent
	}

	/// <summary>The gauges along China–Japan, flown past the runway (the README's flight: a 6° nose, level at y ≈ 47 on 0.48 from x ≈ 1360):
	/// the target-altitude markers and ATC, the vertical speed, the distance (des at the runway's start), the fuel (full at the start,
	/// out 600 past des), the camera's zoom.</summary>
	[Fact]
	public void GaugesAlongTheRouteAndTheFuelRunningOutPastTheDestination()
	{
		Play p = FlightTests.AfterTutorials();
		p.Do(Fly);
		float start = PlayerPrefs.GetFloat("startrunway");
		// The distance shown is (startrunway − 10) / divide, counted from the plane's start at x
		// 10. For example, start 3010 and divide 10 show "300".
		Assert.Equal(((start - 10f) / PlayerPrefs.GetFloat("divide")).ToString("f0"), Text("destxt"));
		Assert.InRange(Angle("fuelNeedleRotate"), 165f, 180f); // full
		p.Do("wait 7");
		// Zoom is 5.5 on the ground and in the descent, and 5 in cruise past x 1000.
		Assert.Equal(5.5f, Camera.main.orthographicSize);
		p.Do("slide throttle 0.8\nwait 14\nhold left 0.6\nwait 5\nclick Gearsup\nwait 34.75\nclick ATCButton\nwait 3");
		Assert.Equal(130f, Angle("vsNeedle")); // climbing (y ≈ 35.5: the 45 marker in view)
		Assert.Equal(45f, GameObject.Find("cruising").transform.position.y);
		Assert.True(On("atcPanel")); // the first message, opened again, stays until its time is up
		p.Do("wait 3");
		Assert.Contains("Maintain <color=green>cruising</color> altitude", Atc);
		Assert.Equal(Vector3.one, ATCController.instance.atcImage.rectTransform.localScale); // shown whole, though the first message's close shrank the panel
		p.Do("wait 9");
		Assert.True(X > 1000f);
		Assert.Equal(5f, Camera.main.orthographicSize);
		p.Do("slide throttle 0.48\nwait 135\nclick ATCButton"); // level at y ≈ 47 from x ≈ 1360
		Assert.True(X < 3000f && On("atcPanel")); // the panel opened again just before the descent (readytodec 3000): its message waits
		p.Do("wait 10");
		Assert.InRange(X, 3000f, 3560f); // x ≈ 3070
		Assert.False(On("cruising"));
		Assert.Equal(4f, GameObject.Find("approach").transform.position.y);
		Assert.Equal("Airport approaching, Start descending", Text("GreenstatusTxt"));
		Assert.Contains("clear to start your'e descent", Atc);
		Assert.InRange(Angle("fuelNeedleRotate"), -90f, -50f);
		p.Do("wait 5");
		Assert.Equal(5.5f, Camera.main.orthographicSize);
		// Past the runway's start, the distance shown stays at 0.
		Until(p, () => X > start);
		Assert.Equal("0", Text("destxt"));
		Assert.Equal(0.4f, GameObject.Find("final").transform.position.y);
		Assert.False(P.noFuel);
		Until(p, () => P.noFuel);
		Assert.Equal("No fuel! Prepare for impact", Text("RedstatusTxt"));
		// The fuel runs out 600 past the runway's start. The 20 of slack covers the one-second
		// steps of Until.
		Assert.InRange(X, start + 600f, start + 620f);
		p.Do("wait 3");
		// About −170° on the vertical speed needle.
		Assert.InRange(Angle("vsNeedle"), -170.5f, -169.5f); // falling fast
		p.Do("wait 5");
		Assert.True(P.crush);
	}
}
