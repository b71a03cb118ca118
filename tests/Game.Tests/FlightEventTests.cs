using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// F3–F6 through the player's commands: passengers, turbulence, tier-2 events, landing money and the continue panel.
public class FlightEventTests
{
	const string Fly = "tap play\nwait 4\ntap china\ntap tokyo\nclick FlyButton";
	/// <summary>The nose hold of <see cref="Climb"/>: 6°, a climb of ≈0.83 u/s at throttle 0.8 (at 30 fps a 10° nose climbs ≈2.2 u/s at any throttle the plane can fly).</summary>
	const string Nose = "hold left 0.6";
	/// <summary>The stair car leaves, throttle 0.8, the nose up 6° at x ≈ 285; the gear stays down.</summary>
	const string Climb = "\nwait 7\nslide throttle 0.8\nwait 14\n" + Nose;

	static plane P { get { return plane.instance; } }
	static logicS L { get { return logicS.instance; } }
	static float X { get { return P.transform.position.x; } }
	static float Y { get { return P.transform.position.y; } }
	static bool On(string name) { return GameObject.Find(name) != null; }
	static string Text(string name) { return GameObject.Find(name).GetComponent<Text>().text; }
	static string Hint { get { return SickExplenationManager.instance.arrowBox.gameObject.activeSelf ? SickExplenationManager.instance.boxTxt.text : ""; } }

	/// <summary>Lets one frame pass (1/30 s: logicS sets 30 fps).</summary>
	static void Frame(Play p) { p.Do("wait 0.01"); }

	/// <summary>Lets a second pass at a time until the condition holds (a minute at most).</summary>
	static void Until(Play p, System.Func<bool> done)
	{
		for (int i = 0; i < 60 && !done(); i++) p.Do("wait 1");
		Assert.True(done());
	}

	[Fact]
	public void F3_MicInItsWindowLowFlightGearsDownAndFoodMakePassengersSickWithHints()
	{
		Play p = FlightTests.AfterTutorials();
		p.Do(Fly + Climb);
		// Mic1 shows only within its window, x 700 .. 1000.
		Until(p, () => On("Mic1"));
		Assert.InRange(X, 700f, 1000f);
		p.Do("click Mic1");
		Assert.False(On("Mic1"));
		Until(p, () => Hint == "You are flying too low!");
		Assert.True(Y < 40f && L.sickNum > 0);
		Until(p, () => X > 1020f);
		// At least one passenger is sick, but never the 15 spared by the radio click.
		Assert.InRange(L.sickNum, 1, 14); // the radio's 15 (sickAfterRadio) are spared
		Until(p, () => Hint == "You are flying with gears down!");
		Assert.True(Y >= 40f);
		p.Do("wait 3");
		Assert.Equal("You are flying with gears down!", Hint); // the low hint's late close leaves it
		p.Do("click Gearsup\nwait 3\nclick Gearsdown\nwait 4"); // its own close shrinks the box; down again, the hint comes back whole
		Assert.Equal("You are flying with gears down!", Hint);
		Assert.Equal(Vector3.one, SickExplenationManager.instance.arrowBox.rectTransform.localScale);
		Until(p, () => X > 1620f);
		Assert.Equal("Food is being served, Fly steady.", Text("GreenstatusTxt"));
		Assert.True(On("foodon") && !On("foodoff"));
		int steady = L.sickNum;
		p.Do("wait 3");
		Assert.InRange(L.sickNum - steady, 0, 1); // at 6° only the gear's one in 3 s
		steady = L.sickNum;
		p.Do("hold left 1.4\nwait 3"); // 20°: the food and the steep climb each make one sick a second
		Assert.True(L.sickNum - steady >= 4);
		// Passengers move only from happy to sick: the total stays 40 and nobody dies.
		Assert.Equal(40, L.happyNum + L.sickNum);
		Assert.Equal("0", Text("dead"));
		Assert.Equal(L.sickNum.ToString(), Text("sick"));
	}

	[Fact]
	public void F4_TurbulenceSpawnsAheadBeltsOnAndItsHitPushesThePlaneDown()
	{
		Play p = FlightTests.AfterTutorials("israeldubai", 1);
		// A fixed seed makes the turbulence's position the same on every run.
		Random.InitState(4);
		// a 7° nose climbs ≈1.2 u/s at 0.8; at 0.43 it holds about level at y ≈ 46, 10 u/s along, before the turbulence's x (1200 .. 1800)
		p.Do("tap play\nwait 4\ntap israel\ntap dubai\nclick FlyButton" + Climb.Replace(Nose, "hold left 0.7") + "\nwait 5\nclick Gearsup\nwait 33\nslide throttle 0.43\nwait 1");
		Assert.Equal(1, PlayerPrefs.GetInt("turbnum")); // turbS.Update runs one turbulence block a frame: +0.5 gravity
		turbS turb = Object.FindObjectOfType<turbS>();
		Assert.True(Y >= 40f && turb.turb.name != "turb1(Clone)");
		Assert.True(On("beltOff") && !On("beltOn"));
		Until(p, () => turb.turb.name == "turb1(Clone)");
		float at = turb.turb.transform.position.x;
		Assert.InRange(at - X, 370f, 400f); // spawned 400 ahead, a second ago at most
		Assert.InRange(at - 400f, 1200f, 1801f); // turb1start .. turb1end (and a frame)
		Assert.Equal("Turbulence ahead, Evade!.", Text("GreenstatusTxt"));
		Assert.True(turb.turbActive && On("beltOn") && !On("beltOff"));
		// At most 60 s of single frames.
		for (int i = 0; i < 60 * 30 && !P.StartTurb1; i++) Frame(p);
		Assert.True(P.StartTurb1);
		Assert.InRange(X, at - 205f, at + 200f); // the zone is 400 wide, the plane 2 long
		float y = Y;
		Assert.InRange(y, 45f, 55f); // hit in level flight
		// the hit lasts 2 s, 60 frames at 30 fps, gravity rising 0.5 a frame: to about 32.5 (62.5 at the old 60 fps)
		float peak = P.gravity;
		int frames = 0;
		while (P.StartTurb1 && frames < 200)
		{
			float g = P.gravity;
			Frame(p);
			frames++;
			// The step is checked only while the hit lasts, since the frame that ends it may reset
			// gravity.
			if (P.StartTurb1) Assert.InRange(P.gravity - g, 0.49f, 0.51f);
			// By 30 frames the hit adds 30 × 0.5 = 15 on top of the gravity before it.
			if (frames == 30) Assert.InRange(P.gravity, 16f, 19f); // a second in
			peak = Mathf.Max(peak, P.gravity);
		}
		// About 60 frames, with slack for the frames that start and end the hit.
		Assert.InRange(frames, 59, 63);
		Assert.InRange(peak, 31f, 34f);
		Assert.True(Y < y - 2f, "the hit pushes the plane down: " + y + " -> " + Y);
	}

	[Fact]
	public void F5_TierTwoRainBirdsAndEngineFailure()
	{
		Play p = FlightTests.AfterTutorials("tier", 2, "time", 35f, "enginefail", 10, "birds", 5);
		Random.InitState(5);
		p.Do(Fly);
		// each retry draws the weather and the engine failure again (a 1 in 4 rain, a 1 in 3 failure at 1000 .. radio2start)
		var failAt = typeof(logicS).GetField("engineFailDistance", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
		var fails = typeof(logicS).GetField("EngineFail", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
		// Rain is a 1 in 4 draw per retry, so up to 100 retries are allowed to get it.
		for (int i = 0; i < 100 && L.randomWeather != 1; i++) p.Do("click PauseButton\nclick PauseRetryButton");
		Assert.Equal(1f, L.randomWeather);
		Assert.True(P.rainning && On("rain"));
		p.Do("wait 4\nslide throttle 0.8\nwait 1");
		GameObject[] birds = Object.FindObjectsOfType<birdsScript>().Select(b => b.gameObject).Where(b => b.name == "birds(Clone)").ToArray();
		Assert.Equal(2, birds.Length);
		// The two birds spawn at heights 3 and 4.
		Assert.Equal(new[] { 3f, 4f }, birds.Select(b => Mathf.Round(b.transform.position.y)).OrderBy(v => v));
		float bx = birds[0].transform.position.x;
		p.Do("wait 2");
		Assert.True(birds[0].transform.position.x > bx); // the flock flies on its push
		Assert.Equal(0, PlayerPrefs.GetInt("birds"));

		// in the rain (below 40 gravity pulls a random 2.5 .. 7) a 10° nose at 0.8 still climbs, past 40 where the rain stops
		p.Do("wait 11\nhold left 1");
		Assert.InRange(X, 270f, 310f);
		Assert.True(P.rainning && On("rain"));
		float pull = 0f;
		// The pull is recorded only below 40, where the rain acts.
		Until(p, () => { if (Y < 40f) pull = Mathf.Max(pull, P.gravity); return Y > 40f; });
		Assert.InRange(pull, 4f, 7f);
		Assert.False(P.crush);
		Assert.False(On("rain"));

		// Retries until the failure is drawn early (before x 1300) and without rain. Each retry is
		// a 1 in 3 failure.
		for (int i = 0; i < 300 && !((bool)fails.GetValue(L) && (float)failAt.GetValue(L) < 1300f && L.randomWeather != 1); i++)
			p.Do("click PauseButton\nclick PauseRetryButton");
		Assert.True((bool)fails.GetValue(L));
		Assert.False(On("rain"));
		p.Do(Climb.Replace(Nose, Nose + "\nwait 5\nclick Gearsup"));
		Until(p, () => L.RedstatusTxt.text == "Engine Failure!");
		Assert.InRange(X, (float)failAt.GetValue(L), (float)failAt.GetValue(L) + 30f);
		Assert.Equal(750f, P.maxspeed); // (speed 2000 - 500) / 2
		Assert.Equal(750f, P.speed);
		Assert.Equal(1f, P.throttle.value);
		Assert.Equal(0, PlayerPrefs.GetInt("enginefail"));
		p.Do("wait 5");
		Assert.False(On("redPanel"));
		Assert.False(P.crush);
	}

	[Fact]
	public void F6_CrashOpensContinuePayRefusedThenPaidVideoAndNoThanksFinishes()
	{
		Play p = FlightTests.AfterTutorials("chinajapanstars", 3);
		p.Do(Fly + Climb.Replace(Nose, "hold left 0.3") + "\nwait 22"); // too little nose up (3°: less lift than gravity): down on the beach
		Assert.True(P.crush && P.Finish && On("ContinueCanvas"));
		// The price comes from the saved data, not a fixed number.
		int price = PlayerPrefs.GetInt("continueprice");
		Assert.Equal(price.ToString(), Text("continuePrice"));
		// One short of the price: the payment is refused and the money is unchanged.
		p.Do("set money " + (price - 1) + "\nclick PayButton");
		Assert.True(On("ContinueCanvas") && P.crush);
		Assert.Equal(price - 1, Play.Money);
		p.Do("set money 1000\nclick PayButton");
		Assert.False(On("ContinueCanvas"));
		Assert.Equal(1000 - price, Play.Money);
		// Paying lifts the plane back above 55 and resets all 40 passengers to happy.
		Assert.True(!P.crush && !P.Finish && Y > 55f);
		Assert.Equal("40", Text("happy"));
		Until(p, () => P.Finish); // level at 0° it sinks into the sea
		// The video continue costs nothing: the money stays at 1000 − price.
		p.Do("click ContinueVideoButton");
		Assert.True(!P.crush && !On("ContinueCanvas"));
		Assert.Equal(1000 - price, Play.Money);
		Until(p, () => P.Finish);
		Assert.True(X > 1000f); // objective 1 done even so
		p.Do("click NoThanksButton\nwait 5");
		Assert.True(On("FinishCanvas") && On("RetryButton"));
		Assert.Equal("CRASHED", L.texts[4].GetComponent<Text>().text);
		Assert.True(L.texts[4].activeSelf);
		Assert.Equal(1000 - price + PlayerPrefs.GetInt("minmoney") + 100, Play.Money); // 0 happy × multiplier + minimum + objective cash
		Assert.Equal(3, PlayerPrefs.GetInt("chinajapanstars")); // a crash's one star doesn't lower the route's best
		Assert.Equal(2, PlayerPrefs.GetInt("obj"));
		Assert.Equal(150, PlayerPrefs.GetInt("objcash"));
		// The saved time of 35 is cleared once the flight ends.
		Assert.Equal(0f, PlayerPrefs.GetFloat("time"));
	}

	// The rules these jobs rest on.

	[Fact]
	public void DubaiIsraelMarksItsTutorialStepOnce()
	{
		Play p = FlightTests.AfterTutorials("israeldubai", 1);
		string crashAndHome = "tap play\nwait 4\ntap dubai\ntap israel\nclick FlyButton" + Climb.Replace(Nose, "hold left 0.3") + "\nwait 22\nclick NoThanksButton\nwait 5\nclick FinishOkButton\nwait 1";
		// Verbose output is needed to see the tutorialStep line.
		p.game.verbose = true;
		Assert.Contains("tutorialStep=42", p.Do(crashAndHome));
		Assert.Equal(1, PlayerPrefs.GetInt("finishIsraelDubai"));
		// With finishIsraelDubai already 1, the second flight must not mark the step again.
		Assert.DoesNotContain("tutorialStep=42", p.Do(crashAndHome));
		Assert.Equal("map", Application.loadedLevelName);
	}

	[Fact]
	public void IsraelRussiaTurbulenceHitsOnceAFrameAndSicknessStopsAtTheLastHappyPassenger()
	{
		Play p = FlightTests.AfterTutorials("israelrussia", 1, "tier", 2, "time", 35f);
		Random.InitState(1);
		// the 6° climb at 0.75 (maxspeed 1580) misses the radio (1000 .. 1500) and meets the first of two turbulences above 40, gear down
		p.Do("tap play\nwait 4\ntap israel\ntap russia\nclick FlyButton\nwait 7\nslide throttle 0.75\nwait 11\nhold left 0.7");
		Assert.Equal(2, PlayerPrefs.GetInt("turbnum"));
		// Up to 120 s of single frames to reach the hit.
		for (int i = 0; i < 120 * 30 && !P.StartTurb1; i++) Frame(p);
		float g = P.gravity;
		Frame(p);
		Assert.InRange(P.gravity - g, 0.49f, 0.51f); // the hit's timer runs once a frame, whatever the number of turbulences
		// 200 - 30 for the radio leaves 170: the gear and the food take 4 at a time down to the last 2
		for (int i = 0; i < 120 && L.happyNum >= 4; i++) p.Do("wait 1");
		Assert.Equal(2, L.happyNum);
		p.Do("wait 4");
		Assert.Equal(0, L.happyNum);
		// All 200 passengers end up sick, and no more than that.
		Assert.Equal(200, L.sickNum);
	}

	[Fact]
	public void IsraelJapanSecondRadioWindowOpensBeforeTheRunway()
	{
		Play p = FlightTests.AfterTutorials("israeljapan", 1, "tier", 3, "time", 100f, "money", 100000);
		p.Do("tap play\nwait 4\ntap israel\ntap tokyo\nclick FlyButton\nwait 1");
		Assert.Equal("israel - japan", Application.loadedLevelName);
		// radio2end lies at least 1 past radio2start and no farther than startrunway.
		Assert.InRange(PlayerPrefs.GetFloat("radio2end"), PlayerPrefs.GetFloat("radio2start") + 1f, PlayerPrefs.GetFloat("startrunway"));
	}
}
