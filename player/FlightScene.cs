/*
 * Builds the flight scene in code. RegisterFlights points 56 city-pair names, ten special missions
 * and two reward routes at the same Flight builder. Flight reads the landing runway's ends from
 * PlayerPrefs and lays solid ground and trigger crash zones along the x axis. It then builds the
 * plane with its rigidbody, wheels, gear legs and scripts, puts the flight logic on the camera,
 * and builds the HUD, pause, finish and continue panels, wiring each button to a method on those
 * scripts. The static Holds table is cleared on each build, and the main components go to
 * Build.Fill last, once their fields are set.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
	/// <summary>The flights: every route both ways, the ten special missions and the two reward routes share one builder.</summary>
	public static void RegisterFlights()
	{
		// Every ordered pair of distinct cities gets its own scene name, so both directions exist:
		// 8 × 7 = 56 names, such as "china - japan" and "japan - china".
		string[] cities = { "china", "japan", "israel", "dubai", "france", "russia", "brazil", "usa" };
		foreach (string a in cities)
			foreach (string b in cities)
				if (a != b) Host.RegisterScene(a + " - " + b, Flight);
		// Each mission name is a city pair with " - special" appended, so it is a separate scene
		// name from the plain route in the same direction.
		foreach (string mission in new[] { "russia - israel", "dubai - russia", "usa - brazil", "france - dubai", "israel - france", "china - russia", "france - china", "usa - france", "usa - dubai", "japan - brazil" })
			Host.RegisterScene(mission + " - special", Flight);
		Host.RegisterScene("india - indonezia - reward", Flight);
		Host.RegisterScene("uk - usa - reward", Flight);
	}

	/// <summary>The objects that a press and a release reach (a uGUI EventTrigger's pointer down and up), for hold.</summary>
	public static readonly Dictionary<GameObject, (Action down, Action up)> Holds = new Dictionary<GameObject, (Action, Action)>();

	/// <summary>
	/// Makes a trigger box spanning x0 to x1 whose top face sits at top. It is 10 high and centred
	/// 5 below top. For example, runwayTakeoff (-20, 520, -0.05) is centred at (250, -5.05) and is
	/// 540 wide.
	/// </summary>
	static GameObject Crash(string name, float x0, float x1, float top)
	{
		GameObject go = Build.Obj(name);
		go.transform.position = new Vector3((x0 + x1) / 2, top - 5f, 0);
		BoxCollider box = go.AddComponent<BoxCollider>();
		box.size = new Vector3(x1 - x0, 10f, 10f);
		box.isTrigger = true;
		return go;
	}

	/// <summary>
	/// Makes a solid, non-trigger box 1 high centred at y -0.5, so its top face lies at y 0. The
	/// runway crash zones under these surfaces start 0.05 lower.
	/// </summary>
	static GameObject Ground(string name, float x0, float x1)
	{
		GameObject go = Build.Obj(name);
		go.transform.position = new Vector3((x0 + x1) / 2, -0.5f, 0);
		go.AddComponent<BoxCollider>().size = new Vector3(x1 - x0, 1f, 10f);
		return go;
	}

	/// <summary>One flight: the numbers come from PlayerPrefs, written by the map (or the mission, or the tutorial) before the load.</summary>
	static void Flight()
	{
		Persistent();
		// Holds is static and outlives the scene load, so entries keyed by the previous flight's
		// objects are dropped before this build adds its own.
		Holds.Clear();
		// GetFloat returns 0 for a missing key; with neither key written, the landing runway runs
		// from 0 to 0 and has no width.
		float startrunway = PlayerPrefs.GetFloat("startrunway"), endrunway = PlayerPrefs.GetFloat("endrunway");

		// The ground: the takeoff runway, the sea, the land before and after the landing runway; touching any but a runway's top is a crash.
		Ground("takeoffRunwaySurface", -20f, 520f);
		// The landing surface's position and width come entirely from the two PlayerPrefs values;
		// the takeoff surface is fixed at -20 to 520.
		Ground("landingRunwaySurface", startrunway, endrunway);
		Crash("runwayTakeoff", -20f, 520f, -0.05f);
		Crash("beach", 520f, 600f, 0f);
		// With startrunway 5000 and endrunway 5500, the zones are: water 600 to 4600, beforeRunway
		// 4600 to 5000, runwayLanding 5000 to 5500 and afterRunway 5500 to 7500. The water's width
		// is startrunway - 1000, so it is positive only when startrunway exceeds 1000.
		Crash("Daylight Water", 600f, startrunway - 400f, 0f);
		Crash("beforeRunway", startrunway - 400f, startrunway, 0f);
		Crash("runwayLanding", startrunway, endrunway, -0.05f);
		Crash("afterRunway", endrunway, endrunway + 2000f, 0f);
		Build.Add<AudioSource>("source");
		GameObject des = Build.Obj("des");
		des.transform.position = new Vector3(startrunway, 0, 0); // the routes' fueldis is (startrunway + 600) / 2: a full tank at the start, empty 600 past des

		// The plane.
		GameObject cube = Build.Obj("Cube");
		// Starting at x 10 places the plane on the takeoff runway. With the wheels' local y of
		// -0.25 and their 0.2-high boxes, the wheel bottoms sit at 0.35 - 0.25 - 0.1 = 0, exactly
		// on the ground's top.
		cube.transform.position = new Vector3(10f, 0.35f, 0);
		Rigidbody body = cube.AddComponent<Rigidbody>();
		// With gravity off and rotation frozen, the plane moves only under forces applied by its
		// scripts and the ConstantForce.
		body.mass = 2f; body.drag = 1f; body.useGravity = false; body.freezeRotation = true;
		// Freezing Z keeps the plane in the x-y plane that the ground and crash boxes are laid out
		// in.
		body.constraints = RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotation;
		cube.AddComponent<ConstantForce>();
		cube.AddComponent<AudioSource>().clip = new AudioClip { name = "engine" };
		BoxCollider hull = cube.AddComponent<BoxCollider>();
		hull.size = new Vector3(2f, 0.3f, 1f);
		// The hull is a trigger, like the crash zones, so it overlaps them instead of bouncing
		// off. The non-trigger wheel boxes are what rest on the ground surfaces.
		hull.isTrigger = true;
		plane p = cube.AddComponent<plane>();
		p.des = des;
		// The front wheel sits 0.7 ahead of the centre, and the other two just behind it at -0.1
		// and -0.15.
		p.wheelcolF = Wheel("wheelcolF", cube.transform, 0.7f);
		p.wheelcolL = Wheel("wheelcolL", cube.transform, -0.1f);
		p.wheelcolR = Wheel("wheelcolR", cube.transform, -0.15f);
		p.planeBody = Build.Obj("planeBody", cube.transform, typeof(Animator));
		p.planeCrashed = Build.Obj("planeCrashed", cube.transform);
		p.planeCrashed.SetActive(false);
		p.gearR = Gear("gearR", cube.transform);
		p.gearL = Gear("gearL", cube.transform);
		p.gearF = Gear("gearF", cube.transform);
		p.alt = Build.Obj("alt", cube.transform).AddComponent<TextMesh>();
		citymove city = cube.AddComponent<citymove>();
		city.startCity = Build.Obj("startCity");
		city.endCity = Build.Obj("endCity");
		// The end city is placed 200 past the landing runway's far end.
		city.endCity.transform.position = new Vector3(endrunway + 200, 0, 0);
		changePlaneColor color = cube.AddComponent<changePlaneColor>();
		color.planeParts = new[] { Build.Obj("fuselage", p.planeBody.transform, typeof(MeshRenderer)) };
		// The five colour names are looked up as public fields on changePlaneColor. The skins
		// screen in the map scene uses the same five names.
		foreach (string c in new[] { "blue", "red", "green", "royal", "black" })
			typeof(changePlaneColor).GetField(c).SetValue(color, new Texture2D { name = c });
		p.planeBody.AddComponent<bodyAnim>().plane = cube;
		p.planeBody.GetComponent<Animator>().AddClip("bank", 2f, (2f, "pos1"));

		// The camera and the flight's logic.
		Camera cam = Build.MainCamera(new Vector3(10f, 5.35f, -30f), 5f);
		GameObject main = cam.gameObject;
		main.AddComponent<AudioSource>().clip = new AudioClip { name = "alarm" };
		logicS logic = main.AddComponent<logicS>();
		logic.plane = cube;
		main.AddComponent<objLogic>().plane = cube;
		timeControll time = main.AddComponent<timeControll>();
		time.plane = cube;
		turbS turb = main.AddComponent<turbS>();
		turb.plane = cube;
		turb.turb1 = Build.Prefab("turb1");
		BoxCollider turbBox = turb.turb1.AddComponent<BoxCollider>();
		// The box is 400 wide and 30 high, centred on the prefab's position.
		turbBox.size = new Vector3(400f, 30f, 10f); // the zone reaches 200 either side of its centre: turbS calls it passed at centre + 200
		turbBox.isTrigger = true;
		main.AddComponent<camera>().plane = cube;
		backgrounds back = Build.Add<backgrounds>("backgrounds");
		back.plane = cube;
		foreach (string layer in new[] { "forground1", "forground2", "background1", "background2", "sky" })
			typeof(backgrounds).GetField(layer).SetValue(back, Build.Obj(layer, back.transform, typeof(MeshRenderer)));
		GameObject arrowObj = Build.Obj("arrow", null, typeof(MeshRenderer));
		arrowObj.AddComponent<arrow>();
		Build.Obj("GearSpotlight");
		Build.Obj("fuelNeedleRotate");
		logic.birds = Build.Prefab("birds", typeof(Rigidbody));
		// The birds prefab gets five child position markers, birdPos0 to birdPos4, handed to
		// birdsScript in that order.
		logic.birds.AddComponent<birdsScript>().pos = Enumerable.Range(0, 5).Select(i => Build.Obj("birdPos" + i, logic.birds.transform)).ToArray();
		logic.birds.GetComponent<Rigidbody>().useGravity = false;
		logic.rain = Build.Obj("rain");
		logic.rain.SetActive(false);

		// The stair car drives away at the start: its clip fires StartDriveSound, then Ready (the throttle works from then on).
		GameObject stair = Build.Obj("stairCar");
		stairCarScript car = stair.AddComponent<stairCarScript>();
		car.group = Build.Obj("stairCarGroup", stair.transform);
		stair.AddComponent<Animator>().AddClip("drive", 4f, (0.5f, "StartDriveSound"), (3f, "Ready"));

		// The HUD.
		GameObject flycan = Build.Panel("FlyCanvas", null, true);
		logic.flycan = flycan;
		// The up button is built with ready already true and the plane assigned.
		up upButton = Build.Gui("up", 0.92f, 0.35f, flycan.transform).gameObject.AddComponent<up>();
		upButton.ready = true; upButton.plane = cube;
		Build.Gui("down", 0.92f, 0.15f, flycan.transform).gameObject.AddComponent<down>().plane = cube;
		GameObject leftObj = Build.Obj("left", flycan.transform, typeof(RectTransform), typeof(Image));
		left nose = leftObj.AddComponent<left>();
		nose.plane = cube;
		// Holds maps the left control's object to its press and release actions, so a hold starts
		// StartGoUp on pointer down and stops it with StopGoUp on pointer up.
		Holds[leftObj] = (nose.StartGoUp, nose.StopGoUp);
		p.throttle = Build.Obj("throttle", flycan.transform, typeof(RectTransform)).AddComponent<Slider>();
		// In each gear and flap pair, the up button starts visible and the down button hidden, so
		// GearsUp and FlapsUp are the only presses offered at first.
		p.Gearsup = Build.Btn("Gearsup", flycan.transform, p.GearsUp).gameObject;
		p.Gearsdown = Build.Btn("Gearsdown", flycan.transform, p.GearsDown).gameObject;
		p.Gearsdown.SetActive(false);
		p.Flapsup = Build.Btn("Flapsup", flycan.transform, p.FlapsUp).gameObject;
		p.Flapsdown = Build.Btn("Flapsdown", flycan.transform, p.FlapsDown).gameObject;
		p.Flapsdown.SetActive(false);
		p.destxt = Build.Txt("destxt", flycan.transform);
		GearFlapAnimations gearFlap = Build.Add<GearFlapAnimations>("GearFlapAnimations", flycan.transform);
		gearFlap.GearsButton = Pulse("gearsLever", flycan.transform);
		gearFlap.FlapsButton = Pulse("flapsLever", flycan.transform);
		// The fire button stays visible, while the two mic buttons start hidden.
		logic.firebutton = Build.Btn("FireButton", flycan.transform, logic.overButton).gameObject;
		logic.micbutton1 = Build.Btn("Mic1", flycan.transform, logic.mic1button).gameObject;
		logic.micbutton2 = Build.Btn("Mic2", flycan.transform, logic.mic2button).gameObject;
		logic.micbutton1.SetActive(false);
		logic.micbutton2.SetActive(false);
		Build.Btn("PauseButton", flycan.transform, logic.pausebutton);
		// Fast forward starts offered; the normal-speed button and the fast image stay hidden.
		time.ffButton = Build.Btn("FastForwardButton", flycan.transform, time.FastForward).gameObject;
		time.nsButton = Build.Btn("NormalSpeedButton", flycan.transform, time.NormalSpeed).gameObject;
		time.nsButton.SetActive(false);
		time.fastimage = Build.Obj("fastimage", flycan.transform);
		time.fastimage.SetActive(false);
		logic.happytxt = Build.Txt("happy", flycan.transform);
		logic.sicktxt = Build.Txt("sick", flycan.transform);
		logic.deadtxt = Build.Txt("dead", flycan.transform);
		logic.objectivetxt = Build.Txt("objective", flycan.transform);
		logic.objectivecash = Build.Txt("objectiveCash", flycan.transform);
		logic.greenPanel = Build.Panel("greenPanel", flycan.transform, false);
		logic.GreenstatusTxt = Build.Txt("GreenstatusTxt", logic.greenPanel.transform);
		logic.redPanel = Build.Panel("redPanel", flycan.transform, false);
		logic.RedstatusTxt = Build.Txt("RedstatusTxt", logic.redPanel.transform);
		// The turbulence script writes to the same green panel and text as logicS instead of its
		// own copy.
		turb.greenPanel = logic.greenPanel;
		turb.GreenstatusTxt = logic.GreenstatusTxt;
		foreach (string pair in new[] { "foodon", "foodoff", "fireon", "fireoff" })
			typeof(logicS).GetField(pair).SetValue(logic, Build.Obj(pair, flycan.transform));
		turb.beltOn = Build.Obj("beltOn", flycan.transform);
		turb.beltOff = Build.Obj("beltOff", flycan.transform);
		ATCController atc = Build.Add<ATCController>("ATCController", flycan.transform);
		atc.atcImage = Build.Panel("atcPanel", flycan.transform, false).GetComponent<Image>();
		atc.atcText = Build.Txt("atcText", atc.atcImage.transform);
		atc.atcButton = Build.Btn("ATCButton", flycan.transform, atc.ShowMessege);
		atc.atcButton.gameObject.SetActive(false);
		TargetAltitudeController target = Build.Add<TargetAltitudeController>("TargetAltitudeController", flycan.transform);
		// Besides the pure colours, the in-between shades are set as RGB: greenIsh (0.5, 1, 0),
		// yellowIsh (1, 0.5, 0) and redIsh (1, 0.25, 0).
		target.green = Color.green; target.greenIsh = new Color(0.5f, 1f, 0f);
		target.yellow = new Color(1f, 1f, 0f); target.yellowIsh = new Color(1f, 0.5f, 0f);
		target.red = Color.red; target.redIsh = new Color(1f, 0.25f, 0f);
		foreach (string marker in new[] { "cruising", "approach", "landing", "final" })
			typeof(TargetAltitudeController).GetField(marker).SetValue(target, Build.Obj(marker, null, typeof(MeshRenderer)));
		Build.Add<DistancePlane>("DistancePlane", flycan.transform).UIPlane = Build.Obj("UIPlane", flycan.transform, typeof(RectTransform), typeof(Image)).GetComponent<Image>();
		SickExplenationManager sickBox = Build.Add<SickExplenationManager>("SickExplenationManager", flycan.transform);
		sickBox.arrowBox = Build.Panel("hintBox", flycan.transform, false).GetComponent<Image>();
		sickBox.boxTxt = Build.Txt("hintText", sickBox.arrowBox.transform);
		Build.Add<VerticalSpeedScript>("VerticalSpeed", flycan.transform).needle = Build.Obj("vsNeedle", flycan.transform);
		fuel gauge = Build.Add<fuel>("fuel", flycan.transform);
		gauge.plane = cube;
		gauge.needle = Build.Obj("fuelNeedle", flycan.transform);
		Build.Add<gearsLight>("gearsLight", flycan.transform);

		// Pause, finish and continue panels.
		logic.pausecan = Build.Panel("PauseCanvas", null, false);
		logic.pauseobjtxt = Build.Txt("pauseObjective", logic.pausecan.transform);
		logic.pauseobjmoneytxt = Build.Txt("pauseObjectiveCash", logic.pausecan.transform);
		Build.Btn("ResumeButton", logic.pausecan.transform, logic.resumebutton);
		Build.Btn("PauseRetryButton", logic.pausecan.transform, logic.retrybutton);
		Build.Btn("PauseHomeButton", logic.pausecan.transform, logic.okbutton);
		logic.finishcan = Build.Panel("FinishCanvas", null, false);
		Transform fin = logic.finishcan.transform;
		logic.clocktxt = Build.Txt("flightHours", fin);
		logic.passmoneytxt = Build.Txt("passengerMoney", fin);
		logic.objmoneytxt = Build.Txt("objectiveMoney", fin);
		logic.totalmoneytxt = Build.Txt("totalMoney", fin);
		logic.objtxt = Build.Txt("finishObjective", fin);
		logic.passtxt = Build.Txt("happyPassengers", fin);
		// The five result texts are made in the order perfect, great, good, poor, crashed, each
		// showing its word in capitals. All are named "result", so logicS tells them apart only by
		// their index in texts. All five start hidden.
		logic.texts = new[] { "perfect", "great", "good", "poor", "crashed" }.Select(t => Build.Txt("result", fin, t.ToUpperInvariant()).gameObject).ToArray();
		foreach (GameObject t in logic.texts) t.SetActive(false);
		logic.objv = Build.Obj("objectiveDone", fin);
		Build.Btn("FinishOkButton", fin, logic.okbutton);
		// Retry on the finish panel starts hidden, while OK is always shown; the pause panel has
		// its own retry button.
		logic.retry = Build.Btn("RetryButton", fin, logic.retrybutton).gameObject;
		logic.retry.SetActive(false);
		logic.continueCan = Build.Panel("ContinueCanvas", null, false);
		logic.MymoneyTxt = Build.Txt("myMoney", logic.continueCan.transform);
		logic.ContinueMoneyTxt = Build.Txt("continuePrice", logic.continueCan.transform);
		Build.Btn("PayButton", logic.continueCan.transform, logic.payUp);
		logic.videoButton = Build.Btn("ContinueVideoButton", logic.continueCan.transform, logic.watchVideo);
		Build.Btn("NoThanksButton", logic.continueCan.transform, logic.NoThanks);

		// Fill runs after every field above is assigned. Components built directly with Build.Add,
		// such as ATCController, are in this list as well.
		foreach (Component c in new Component[] { p, logic, time, turb, back, atc, target, sickBox, gauge, car, city, color })
			Build.Fill(c);
	}

	/// <summary>A lever picture that pulses (a looping DOTween scale) to remind the pilot.</summary>
	static Image Pulse(string name, Transform parent)
	{
		// The lever image pulses forever: loops -1 repeats without end, and Yoyo scales it to 1.2
		// × 1.2 over 0.5 s and back again.
		GameObject go = Build.Obj(name, parent, typeof(RectTransform), typeof(Image));
		var pulse = go.AddComponent<DG.Tweening.DOTweenAnimation>();
		pulse.animationType = DG.Tweening.DOTweenAnimationType.Scale;
		pulse.duration = 0.5f;
		pulse.loops = -1;
		pulse.loopType = DG.Tweening.LoopType.Yoyo;
		pulse.endValueV3 = new Vector3(1.2f, 1.2f, 1f);
		return go.GetComponent<Image>();
	}

	static GameObject Wheel(string name, Transform cube, float x)
	{
		// Each wheel is a small non-trigger box 0.25 below the plane's centre, at the given x.
		GameObject go = Build.Obj(name, cube);
		go.transform.localPosition = new Vector3(x, -0.25f, 0);
		go.AddComponent<BoxCollider>().size = new Vector3(0.2f, 0.2f, 1f);
		return go;
	}

	/// <summary>A gear leg: its clip (up or down) ends with pos1, which lets the gear be moved again.</summary>
	static GameObject Gear(string name, Transform cube)
	{
		GameObject go = Build.Obj(name, cube);
		go.AddComponent<gears>();
		// The gear's Animator starts disabled, so the move clip plays only once a script enables
		// it.
		go.AddComponent<Animator>().AddClip("move", 1f, (1f, "pos1")).enabled = false;
		return go;
	}
}
