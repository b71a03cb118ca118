using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>The airline side of the map: its managers with their inspector values, the airport's buildings, and the airline screen's buttons.</summary>
public static partial class Scenes
{
	/// <summary>The transport planes in TransportPlane.PLANE_TYPE's order (BuyPlane's names), and the destinations in FlightsManager's order.</summary>
	public static readonly string[] AirlinePlanes = Enum.GetNames(typeof(TransportPlane.PLANE_TYPE));
	public static readonly string[] AirlineDestinations = Enum.GetNames(typeof(BuildingComunication.DESTINATION_ENUM));
	/// <summary>The hangar's slots on the screen (as many as FlightsManager's flights).</summary>
	public const int AirlineSlots = 10;

	static void SetField(object target, string field, object value)
	{
		target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);
	}

	static bool PlaneOwned(int slot) { return PlayerPrefs.GetInt(TransportPlanesManager.PLANE_OWNED + TransportPlanesManager.TRANSPORT_PLANE_INDEX + slot, 0) == 1; }

	static void AirlineMap(Transform canvas)
	{
		// The managers, with what the inspector gives them: a sprite and a speed (a multiplier on the flight's minutes) a plane type, a map plane a type.
		TransportPlanesManager planes = Build.Add<TransportPlanesManager>("TransportPlanesManager");
		SetField(planes, "planeSprites", AirlinePlanes.Select(p => new Sprite { name = p }).ToArray());
		SetField(planes, "planeSpeeds", new[] { 1f, 0.95f, 0.9f, 0.85f, 0.8f, 0.75f, 0.7f, 0.7f, 0.6f, 0.6f, 0.55f });
		FlightsManager flights = Build.Add<FlightsManager>("FlightsManager");
		SetField(flights, "mapPlanesPrefabs", AirlinePlanes.Select(p =>
		{
			GameObject mapPlane = Build.Prefab("MapPlane" + p, typeof(RectTransform), typeof(Text));
			mapPlane.GetComponent<Text>().text = p + " in flight";
			return mapPlane;
		}).ToArray());
		NameGenerator names = Build.Add<NameGenerator>("NameGenerator");
		Sprite pilotSprite = new Sprite { name = "pilot" };

		// The airline screen: opened from the main canvas.
		GameObject air = Window("AirlineCanvas", null);
		Build.Btn("AirlineButton", canvas, () => air.SetActive(true));
		Build.Btn("AirlineCloseButton", air.transform, () => air.SetActive(false));

		// The airport's buildings: their pictures, animations and timers, and an upgrade button each.
		BuildingViewManager view = Build.Add<BuildingViewManager>("BuildingViewManager");
		foreach (string b in new[] { "academy", "hangar", "comunication", "terminal", "runway" })
		{
			Image img = Build.Obj(b + "Building", air.transform, typeof(RectTransform), typeof(Image)).GetComponent<Image>();
			SetField(view, b + "BuldingImage", img);
			SetField(view, b + "BuldingSptires", Enumerable.Range(0, 3).Select(l => new Sprite { name = b + "Level" + l }).ToArray());
			SetField(view, b + "AnimationAssets", new[] { Build.Obj(b + "Animation", img.transform, typeof(RectTransform), typeof(Image)).GetComponent<Image>() });
			SetField(view, b + "UnderConstruction", new Sprite { name = b + "UnderConstruction" });
			SetField(view, b + "TimerText", Build.Txt(b + "Timer", img.transform));
		}
		BuildingModelManager buildings = Build.Add<BuildingModelManager>("BuildingModelManager");
		Build.Btn("UpgradeAcademy", air.transform, () => Answer("academy upgrade", buildings.academyBuilding.StartUpgrade()));
		Build.Btn("UpgradeHangar", air.transform, () => Answer("hangar upgrade", buildings.hangarBuilding.StartUpgrade()));
		Build.Btn("UpgradeComunication", air.transform, () => Answer("comunication upgrade", buildings.comunicationBuilding.StartUpgrade()));
		Build.Btn("UpgradeTerminal", air.transform, () => Answer("terminal upgrade", buildings.terminalBuilding.StartUpgrade()));
		Build.Btn("UpgradeRunway", air.transform, () => Answer("runway upgrade", buildings.runwayBuilding.StartUpgrade()));

		// The hangar: an owned plane's slot shows its pick and sell buttons; picking one opens the destinations.
		GameObject send = Window("SendPanel", air.transform);
		var pick = new Button[AirlineSlots];
		var sell = new Button[AirlineSlots];
		Action refresh = () =>
		{
			for (int i = 0; i < AirlineSlots; i++) { pick[i].gameObject.SetActive(PlaneOwned(i)); sell[i].gameObject.SetActive(PlaneOwned(i)); }
		};
		for (int i = 0; i < AirlineSlots; i++)
		{
			int slot = i;
			pick[i] = Build.Btn("AirlinePlane" + i, air.transform, () =>
			{
				FlightsManager.instance.SetCurrentFlightPlaneIndex(slot);
				FlightsManager.instance.SetCurrentFlightPlane(TransportPlanesManager.instance.GetPlaneOrderTypeByIndex(slot));
				send.SetActive(true);
			});
			sell[i] = Build.Btn("SellPlane" + i, air.transform, () => { TransportPlanesManager.instance.SellPlane(slot); refresh(); });
		}
		foreach (string p in AirlinePlanes)
			Build.Btn("Buy" + p, air.transform, () =>
			{
				int slot = Enumerable.Range(0, AirlineSlots).FirstOrDefault(i => !PlaneOwned(i), -1);
				if (slot < 0) { Debug.Log("the hangar is full"); return; }
				Answer("buy " + p + " into slot " + slot, TransportPlanesManager.instance.BuyPlane(p, slot));
				refresh();
			});
		foreach (string d in AirlineDestinations)
			Build.Btn("SendTo" + d, send.transform, () =>
			{
				FlightsManager.instance.SetCurrentFlightPilot(new PilotBase(names.GenerateName(), pilotSprite));
				FlightsManager.instance.SetCurrentFlightDestination(d);
				if (Answer("flight to " + d, FlightsManager.instance.StartNewFlight())) send.SetActive(false);
			});
		Build.Btn("SendCloseButton", send.transform, () => send.SetActive(false));
		refresh();
		Build.Fill(planes); Build.Fill(flights); Build.Fill(view); Build.Fill(buildings);
	}

	/// <summary>What the screen answers to a call that returns yes or no (a popup in the game; a log line here).</summary>
	static bool Answer(string what, bool ok)
	{
		Debug.Log(what + ": " + (ok ? "done" : "refused"));
		return ok;
	}
}
