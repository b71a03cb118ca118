using UnityEngine;
using Xunit;

// F9: the takeoff and landing tutorials of a new player, and FlighAngleTutorial's reminders, through the player's commands.
public class TutorialTests
{
	/// <summary>A new player's first flight: play, the popups (Next, Done), throttle in two steps, a 6.4° nose, gear up, to the finish panel.</summary>
	public const string TakeoffToFinish = @"tap play
wait 1
click TutorialNext
click TutorialDone
wait 5
click TutorialNext
click TutorialDone
wait 3
click TutorialDone
slide throttle 0.4
click TutorialDone
slide throttle 0.75
click TutorialDone
hold left 0.99
wait 5
click TutorialDone
click Gearsup
wait 4
click TutorialDone
wait 50
click TutorialDone
wait 12
click TutorialDone
wait 7
click TutorialDone
wait 16";

	/// <summary>The landing tutorial from its start: gear lever, throttle back for a slow sink, the flaps reminder, flaps and a little nose up, stop.</summary>
	public const string Landing = @"click TutorialNext
click TutorialDone
click GearsButton
wait 7
click TutorialDone
wait 20
click TutorialDone
slide throttle 0.6
wait 33
click TutorialDone
wait 17
click TutorialDone
wait 17
click TutorialDone
wait 23
click FlapsContinue
wait 1
click TutorialDone
click Flapsup
hold left 0.39
wait 30
click TutorialDone
slide throttle 0
click TutorialDone
wait 5";

	[Fact]
	public void TakeoffTutorialShowsItsTenStepsThenLeadsToTheLandingTutorial()
	{
		var p = new Play();
		// verbose makes the log print each tutorial step, which is checked below.
		p.game.verbose = true;
		p.Do("tap play\nwait 1");
		Assert.Equal("tutorialTakeoff", Application.loadedLevelName);
		// The tutorial opens paused, time scale 0, under its Welcome popup.
		Assert.Equal(0f, Time.timeScale);
		Assert.Contains("TutorialText: Welcome", p.Show());
		// The script's own "tap play" and "wait 1" already ran above; it is resumed from its first
		// click.
		string log = p.Do(TakeoffToFinish.Substring(TakeoffToFinish.IndexOf("click")));
		// Step 1 is the Welcome shown above; each of steps 2 to 10 must be logged.
		for (int step = 2; step <= 10; step++) Assert.Contains("tutorial {tutorialStep=" + step + "}", log);
		Assert.False(plane.instance.crush);
		Assert.True(logicS.instance.finishcan.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("takeofftutorial"));
		Assert.Equal(75 + 100, Play.Money); // the tutorial's minimum pay and objective 1 (past x 1000); no passengers
		p.Do("click FinishOkButton\nwait 2");
		Assert.Equal("tutorialLanding", Application.loadedLevelName);
		// The landing tutorial starts at x 4900, 40 high, at 1500 speed.
		Assert.Equal(new Vector3(4900, 40, 0), new Vector3(Mathf.Round(plane.instance.transform.position.x), Mathf.Round(plane.instance.transform.position.y), 0));
		Assert.Equal(1500f, plane.instance.speed);
	}

	[Fact]
	public void LandingTutorialLandsOnTheRunwayAndOpensTheMap()
	{
		var p = new Play();
		p.Do("tap play\nwait 1");
		NewTutorialTakeoff.instance.OkButton(); // the takeoff tutorial's end (its finish panel's OK): it writes the landing tutorial's numbers
		p.game.verbose = true;
		string log = p.Do("wait 2\n" + Landing);
		Assert.Equal("tutorialLanding", Application.loadedLevelName);
		// The landing tutorial's steps, 12 to 20, must each be logged.
		for (int step = 12; step <= 20; step++) Assert.Contains("tutorial {tutorialStep=" + step + "}", log);
		Assert.True(plane.instance.Finish && !plane.instance.crush);
		Assert.InRange(plane.instance.transform.position.x, 6487f, 7027f);
		Assert.Equal(75 + 100, Play.Money); // the minimum pay and objective 1 (past x 1000: the takeoff was not flown here); no passengers
		p.Do("click FinishOkButton\nwait 2");
		Assert.Equal("map", Application.loadedLevelName);
		Assert.Equal(1, PlayerPrefs.GetInt("landingtutorial"));
	}

	[Fact]
	public void ReminderPanelsStopTheTimeForOverspeedAndASteepNose()
	{
		var p = new Play();
		// The takeoff script up to its 0.75 throttle, then 0.85 instead, to trip the overspeed
		// reminder.
		p.Do(TakeoffToFinish.Substring(0, TakeoffToFinish.IndexOf("slide throttle 0.75")) + "slide throttle 0.85");
		Assert.Contains("SpeedHighPanelText", p.Show());
		Assert.Equal(0f, Time.timeScale);
		Assert.False(plane.instance.throttle.interactable);
		// So the top speed is 2000: 0.75 × 2000 = 1500.
		Assert.Equal(1500f, plane.instance.speed); // brought back to 0.75 of the top speed
		p.Do("click SpeedHighContinue");
		Assert.True(plane.instance.throttle.interactable);
		Assert.DoesNotContain("SpeedHighPanelText", p.Show());
		// A long hold pitches the nose past the limit; the reminder stops it at about 8°.
		p.Do("click TutorialDone\nhold left 4");
		Assert.Contains("AngleTooSteepPanelText", p.Show());
		Assert.Equal(0f, Time.timeScale);
		Assert.InRange(plane.instance.transform.eulerAngles.z, 7.9f, 8.5f);
		p.Do("click AngleContinue");
		Assert.DoesNotContain("AngleTooSteepPanelText", p.Show());
		Assert.Contains("TutorialText: You are flying", p.Show()); // the time ran on: above 3, the next step's popup
	}
}
