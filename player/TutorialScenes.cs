using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>The two tutorial flights: the flight scene, plus the tutorial's popups, its buttons and FlighAngleTutorial's reminders on the plane.</summary>
public static partial class Scenes
{
	public static void RegisterTutorials()
	{
		Host.RegisterScene("tutorialTakeoff", TutorialTakeoff);
		Host.RegisterScene("tutorialLanding", TutorialLanding);
	}

	// What each popup says (the art is missing; the words follow what opens it in the script).
	static readonly string[][] TakeoffWords =
	{
		new[] { "Welcome, captain! Your first flight starts here.", "The passengers are boarding; the stair car drives away when they are in." },
		new[] { "The stair car is gone: the throttle is yours.", "The throttle sets the engines' power." },
		new[] { "Push the throttle up to accelerate down the runway." },
		new[] { "Speed is building up: keep accelerating." },
		new[] { "Fast enough: hold the nose-up button (left) to lift off." },
		new[] { "You are flying! Raise the gear." },
		new[] { "Keep climbing to the target altitude." },
		new[] { "The altitude meter shows your height." },
		new[] { "The distance meter shows how far the destination is." },
		new[] { "Well done: the takeoff is complete." },
	};

	static readonly string[][] LandingWords =
	{
		new[] { "Now the landing: the airport is ahead.", "Lower the gear with the gear lever." },
		new[] { "Watch your speed and height on the way down." },
		new[] { "Start descending towards the runway." },
		new[] { "Slow down: pull the throttle back." },
		new[] { "Lower the flaps to fly slower." },
		new[] { "Line up for the final approach." },
		new[] { "Keep the nose level and touch down gently." },
		new[] { "Touchdown! Throttle to zero to brake." },
		new[] { "Well done: the plane is stopping." },
	};

	/// <summary>The takeoff tutorial, the first flight of a new player (playTouch writes its numbers before loading it).</summary>
	static void TutorialTakeoff()
	{
		Flight();
		NewTutorialTakeoff tut = Build.Add<NewTutorialTakeoff>("NewTutorialTakeoff", GameObject.Find("FlyCanvas").transform);
		tut.airplane = GameObject.Find("Cube");
		tut.helpButton = Build.Btn("HelpButton", tut.transform, tut.OpenHelp).gameObject;
		tut.helpButton.SetActive(false);
		UnityAction[] after = { null, tut.startAccelerateCountdown, null, null, null, tut.startAltitudeCountdown, null, null, tut.startFinishCountdown, tut.StartFinish };
		for (int n = 1; n <= 10; n++)
		{
			GameObject[] windows;
			GameObject popup = Popup("TakeoffPopup" + n, tut.transform, TakeoffWords[n - 1], tut.NextSection, tut.BackSection, tut.Done, after[n - 1], out windows);
			typeof(NewTutorialTakeoff).GetField("Popup" + n).SetValue(tut, popup);
			typeof(NewTutorialTakeoff).GetField("popUp" + n + "Windows").SetValue(tut, windows);
		}
		tut.Popup1.SetActive(true);
		TutorialCommon(tut.OkButton);
	}

	/// <summary>The landing tutorial: NewTutorialTakeoff's OkButton wrote its numbers; the tutorial places the plane on the approach.</summary>
	static void TutorialLanding()
	{
		Flight();
		GameObject cube = GameObject.Find("Cube"), flycan = GameObject.Find("FlyCanvas");
		plane p = cube.GetComponent<plane>();
		NewTutorialLanding tut = Build.Add<NewTutorialLanding>("NewTutorialLanding", flycan.transform);
		for (int n = 1; n <= 9; n++)
		{
			GameObject[] windows;
			GameObject popup = Popup("LandingPopup" + n, tut.transform, LandingWords[n - 1], tut.NextSection, tut.BackSection, tut.Done,
				n == 1 ? tut.StartSecond : n == 2 ? tut.EnableHelp : (UnityAction)null, out windows);
			typeof(NewTutorialLanding).GetField("Popup" + n).SetValue(tut, popup);
			typeof(NewTutorialLanding).GetField("popUp" + n + "Windows").SetValue(tut, windows);
		}
		// The flight's gear buttons sit on a lever panel that the tutorial hides, for its own gear lever; the wheels show when it is pulled.
		GameObject gearPanel = Build.Obj("gearsPanel", flycan.transform, typeof(RectTransform), typeof(Image));
		p.Gearsup.transform.SetParent(gearPanel.transform, false);
		p.Gearsdown.transform.SetParent(gearPanel.transform, false);
		Button gears = Build.Btn("GearsButton", flycan.transform, tut.GearsButton);
		gears.gameObject.SetActive(false);
		GameObject help = Build.Btn("HelpButton", tut.transform, tut.OpenHelp).gameObject;
		help.SetActive(false);
		foreach (GameObject wheel in new[] { p.gearF, p.gearR, p.gearL }) wheel.SetActive(false);
		SetField(tut, "gearsButton", gears.GetComponent<Image>());
		SetField(tut, "gearsButtonToDisable", gearPanel.GetComponent<Image>());
		SetField(tut, "gearsSound", new AudioClip { name = "gearsSound" });
		SetField(tut, "wheelF", p.gearF); SetField(tut, "wheelR", p.gearR); SetField(tut, "wheelL", p.gearL);
		SetField(tut, "wheelFCol", p.wheelcolF); SetField(tut, "wheelRCol", p.wheelcolR); SetField(tut, "wheelLCol", p.wheelcolL);
		SetField(tut, "helpButton", help);
		TutorialCommon(tut.OkButton);
	}

	/// <summary>What both tutorials share: the finish panel's OK goes on through the tutorial, and FlighAngleTutorial on the plane
	/// (it reads the plane's angle, position and engine sound from its own object) with its reminder panels.</summary>
	static void TutorialCommon(UnityAction ok)
	{
		logicS logic = GameObject.Find("Main Camera").GetComponent<logicS>();
		Button finishOk = logic.finishcan.transform.Find("FinishOkButton").GetComponent<Button>();
		finishOk.onClick.RemoveAllListeners();
		finishOk.onClick.AddListener(ok);
		Transform flycan = logic.flycan.transform;
		FlighAngleTutorial angle = GameObject.Find("Cube").AddComponent<FlighAngleTutorial>();
		angle.angleCounterLimit = angle.speedHighCounterLimit = angle.speedLowCounterLimit = 2;
		// Overspeed brings the throttle back to this share of the plane's top speed (2000 here); the code's 0.8 would give 1600,
		// still above the tutorial's maxspeed 1580, so the reminder would open again at once. 0.75 is the landing tutorial's own cruise.
		angle.speedPrecent = 0.75f;
		angle.AngleTooSteepPanel = Reminder("AngleTooSteepPanel", flycan, "The nose is too steep: the plane will stall.", "AngleContinue", angle.AngleContinue);
		angle.SpeedHighPanel = Reminder("SpeedHighPanel", flycan, "Too fast: the engine overheats. Pull the throttle back.", "SpeedHighContinue", angle.SpeedHighContinue);
		angle.SpeedLowPanel = Reminder("SpeedLowPanel", flycan, "Too slow: the plane will stall. Push the throttle up.", "SpeedLowContinue", angle.SpeedLowContinue);
		angle.FlapsPanel = Reminder("FlapsPanel", flycan, "Lower the flaps before the runway.", "FlapsContinue", angle.FlapsContinue);
		angle.GearsPanel = Reminder("GearsPanel", flycan, "Lower the gear before the runway.", "GearsContinue", angle.GearsContinue);
	}

	static Image Reminder(string name, Transform parent, string words, string button, UnityAction onClick)
	{
		GameObject panel = Build.Panel(name, parent, false);
		Build.Txt(name + "Text", panel.transform, words);
		Build.Btn(button, panel.transform, onClick);
		return panel.GetComponent<Image>();
	}

	/// <summary>A popup of windows shown one at a time: Next and Back go through them, Done on the last closes it (then the step's own call).</summary>
	static GameObject Popup(string name, Transform parent, string[] words, Action<GameObject> next, Action<GameObject> back, Action<GameObject> done, UnityAction after, out GameObject[] windows)
	{
		GameObject popup = Build.Panel(name, parent, false);
		windows = words.Select((w, i) => Build.Obj(name + "Window" + i, popup.transform, typeof(RectTransform))).ToArray();
		for (int i = 0; i < windows.Length; i++)
		{
			Build.Txt("TutorialText", windows[i].transform, words[i]);
			GameObject w = windows[i];
			if (i > 0) { GameObject prev = windows[i - 1]; Build.Btn("TutorialBack", w.transform, () => back(prev)); }
			if (i < windows.Length - 1) { GameObject nxt = windows[i + 1]; Build.Btn("TutorialNext", w.transform, () => next(nxt)); }
			else Build.Btn("TutorialDone", w.transform, () => { done(popup); if (after != null) after(); });
			w.SetActive(i == 0);
		}
		return popup;
	}

}
