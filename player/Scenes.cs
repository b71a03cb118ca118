/*
 * Registers a builder for each scene name with Host and builds the main menu's objects in code.
 * MainMenu first calls Persistent and Music; each returns early when its named object already
 * exists, so re-entering the menu adds no second copy. It then adds the camera with touch input,
 * the touchable play and leader objects, the Facebook canvas and the cloud layers. PlaneState
 * reads the live plane and the weather objects around it into display text.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>The scene table: one builder for each scene name that the game loads.</summary>
public static partial class Scenes
{
	public static void RegisterAll()
	{
		Host.RegisterScene("mainMenu", MainMenu);
		Host.RegisterScene("map", Map);
		Host.RegisterScene("colors", Colors);
		RegisterFlights();
		RegisterTutorials();
	}

	/// <summary>The objects that live across scenes, made once as the first scene makes them (their own Awake keeps them).</summary>
	static void Persistent()
	{
		// Only _DataBase is checked: when it exists, none of the other persistent objects are
		// built either.
		if (GameObject.Find("_DataBase") != null) return;
		Build.Fill(Build.Add<DataBaseXML>("_DataBase"));
		Build.Fill(Build.Add<AirlineDataBase>("_AirlineDataBase"));
		LoadingManager loading = Build.Add<LoadingManager>("LoadingManager");
		loading.LoadingCanvasGroup = Build.Obj("LoadingCanvas", loading.transform, typeof(RectTransform)).AddComponent<CanvasGroup>();
		Build.Fill(loading);
		Build.Fill(Build.Add<Prime31IAPManager>("Prime31IAPManager"));
		Build.Fill(Build.Add<FBManager>("FBManager"));
		Build.Fill(Build.Add<RewardVideoManager>("_VM"));
		Build.Fill(Build.Add<LeaderboardManager>("_LEADER"));
	}

	/// <summary>The menu music: it plays on from the menu over the map, until a flight starts.</summary>
	static void Music()
	{
		if (GameObject.Find("music") != null) return;
		AudioSource music = Build.Add<AudioSource>("music");
		music.clip = new AudioClip { name = "menuMusic" };
		music.loop = true;
		music.Play();
		// The music survives scene loads, and the Find check at the top keeps a second source from
		// starting.
		UnityEngine.Object.DontDestroyOnLoad(music.gameObject);
	}

	static void MainMenu()
	{
		Persistent();
		Music();
		Camera cam = Build.MainCamera(new Vector3(0, 0, -10));
		// The mask sets only the bit for Build.TouchLayer.
		cam.gameObject.AddComponent<touchInput>().touchInputMask = 1 << Build.TouchLayer;
		cam.gameObject.AddComponent<takeScreenShot>();
		Build.Touchable("play", new Vector3(0, -1, 0), null, 1.5f).AddComponent<playTouch>();
		Build.Touchable("leader", new Vector3(3, -1, 0), null, 1f).AddComponent<leaderTouch>();
		GameObject canvas = Build.Obj("MenuCanvas", null, typeof(RectTransform), typeof(Canvas));
		GetFBButton fbButton = Build.Obj("FBButton", canvas.transform).AddComponent<GetFBButton>();
		// FBManager is looked up when the button is clicked, not when the menu is built.
		fbButton.Btn = Build.Btn("FBLogin", canvas.transform, () => UnityEngine.Object.FindObjectOfType<FBManager>().FBlogin()).gameObject;
		GetFBStats stats = Build.Obj("FBStats", canvas.transform).AddComponent<GetFBStats>();
		stats.txt = Build.Txt("FBName", canvas.transform).gameObject;
		stats.pic = Build.Obj("FBPicture", canvas.transform, typeof(RectTransform), typeof(Image));
		mmenuClouds clouds = Build.Add<mmenuClouds>("clouds");
		// Makes five children of clouds, named cloudLayer0 to cloudLayer4.
		clouds.backs = Enumerable.Range(0, 5).Select(i => Build.Obj("cloudLayer" + i, clouds.transform, typeof(MeshRenderer))).ToArray();
	}

	/// <summary>The plane's x, y and speed in a flight, for show.</summary>
	public static string PlaneState()
	{
		plane p = plane.instance;
		// Returns null when there is no plane or it is inactive, so nothing is shown outside a
		// flight.
		if (p == null || !p.gameObject.activeInHierarchy) return null;
		Vector3 at = p.transform.position;
		// The ?. only covers a missing changePlaneColor; a null texture shows as "none".
		Texture paint = p.GetComponent<changePlaneColor>()?.planeParts[0].GetComponent<Renderer>().material.mainTexture;
		// Placeholder {6} (colour) is printed before {4} and {5} (the crash and finish flags).
		// Speed is speed plus speedAdd. DeltaAngle maps a z rotation of 350 to -10. Each rain,
		// turb1 or birds object found adds its own "around:" line.
		return string.Format(CultureInfo.InvariantCulture, "plane: x={0:0.0} y={1:0.00} speed={2:0} angle={3:0.0} colour={6}{4}{5}", at.x, at.y, p.speed + p.speedAdd,
			Mathf.DeltaAngle(0, p.transform.eulerAngles.z), p.crush ? " crashed" : "", p.Finish ? " finished" : "", paint != null ? paint.name : "none")
			+ string.Concat(UnityEngine.Object.FindObjectsOfType<Transform>().Where(t => t.name == "rain" || t.name == "turb1(Clone)" || t.name == "birds(Clone)")
				.Select(t => t.name == "rain" ? "\naround: rain" : string.Format(CultureInfo.InvariantCulture, "\naround: {0} at x={1:0} y={2:0.0}", t.name.Replace("(Clone)", ""), t.position.x, t.position.y)));
	}
}
