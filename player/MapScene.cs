/*
 * Builds the world-map scene in code. The camera carries the map, route, store, mission, tutorial
 * and intro scripts, and around them are built the main canvas and its buttons; the routes, store,
 * missions, skins, objectives, bonus, tier, daily reward and reward-route windows; the city pins;
 * the route picker; and then the airline section through AirlineMap. Many buttons reach their
 * handlers by name through reflection (Call and Pin's marker fields). Because of this, Routes,
 * RouteBuyers and MissionLaunchers must keep the same index order as the 28 route slots and 10
 * mission slots. Components go to Build.Fill once their fields are set, and Colors reuses
 * SkinButtons for a separate skins-only scene.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static partial class Scenes
{
	/// <summary>The routes in the database's order (DataBaseXML.structToUse), as mapLogic names them and routesScript buys them.</summary>
	public static readonly string[] Routes = {
		"chinajapan", "israeldubai", "francerussia", "israelrussia", "israelfrance", "russiadubai", "francedubai", "russiachina",
		"brazilusa", "israelchina", "franceusa", "dubaichina", "russiajapan", "usarussia", "dubaijapan", "francechina",
		"francebrazil", "israeljapan", "israelusa", "francejapan", "israelbrazil", "brazilrussia", "usadubai", "usajapan",
		"usachina", "brazildubai", "brazilchina", "braziljapan" };

	/// <summary>
	/// Holds the same 28 routes as Routes, index for index, with capitals (chinajapan and
	/// ChinaJapan). Each entry names the routesScript method its buy button invokes and also forms
	/// the button's object name.
	/// </summary>
	static readonly string[] RouteBuyers = {
		"ChinaJapan", "IsraelDubai", "FranceRussia", "IsraelRussia", "IsraelFrance", "RussiaDubai", "FranceDubai", "RussiaChina",
		"BrazilUsa", "IsraelChina", "FranceUsa", "DubaiChina", "RussiaJapan", "UsaRussia", "DubaiJapan", "FranceChina",
		"FranceBrazil", "IsraelJapan", "IsraelUsa", "FranceJapan", "IsraelBrazil", "BrazilRussia", "UsaDubai", "UsaJapan",
		"UsaChina", "BrazilDubai", "BrazilChina", "BrazilJapan" };

	/// <summary>
	/// Holds ten missionScript method names, spelled as the methods are. They follow the order of
	/// the special missions in RegisterFlights, so launcher i starts the flight for mission pair i.
	/// </summary>
	static readonly string[] MissionLaunchers = { "russiaIsrael", "DubaiRussia", "usaBrazil", "FranceDubai", "israelFrance", "ChinaRussia", "franceChina", "UsaFrance", "usaDubai", "JapanBrazil" };

	/// <summary>
	/// The method is looked up by name each time the button is pressed, not when the button is
	/// built, and is invoked on target with no arguments.
	/// </summary>
	static UnityAction Call(object target, string method) { return () => target.GetType().GetMethod(method).Invoke(target, null); }

	/// <summary>A pin on the world map: its collider on the touch layer, its script and its red/green/orange/disabled markers.</summary>
	static T Pin<T>(string name, float x, float y) where T : MonoBehaviour
	{
		GameObject go = Build.Touchable(name, new Vector3(x, y, 0));
		T pin = go.AddComponent<T>();
		foreach (string marker in new[] { "red", "green", "orange", "disabled" })
		{
			GameObject m = Build.Obj(marker, go.transform);
			// Only the red marker starts active; the pin script switches between the four markers
			// later.
			m.SetActive(marker == "red");
			// Each marker is stored in the pin script's public field of the same name, so every
			// pin type needs fields named red, green, orange and disabled.
			pin.GetType().GetField(marker).SetValue(pin, m);
		}
		return Build.Fill(pin);
	}

	/// <summary>
	/// Windows start hidden unless active is passed as true.
	/// </summary>
	static GameObject Window(string name, Transform parent, bool active = false) { return Build.Panel(name, parent, active); }

	static void Map()
	{
		Persistent();
		Music();
		Camera cam = Build.MainCamera(new Vector3(0, 0, -10), 6f);
		GameObject main = cam.gameObject;
		main.AddComponent<AudioSource>();
		main.AddComponent<LineRenderer>();
		// Shifting 1 by the layer number builds a mask with only that layer's bit set; for layer
		// 8, it gives 256.
		main.AddComponent<touchInput>().touchInputMask = 1 << Build.TouchLayer;
		mapLogic map = main.AddComponent<mapLogic>();
		routesScript routes = main.AddComponent<routesScript>();
		storeScript store = main.AddComponent<storeScript>();
		missionScript missions = main.AddComponent<missionScript>();
		mapTutorial tutorial = main.AddComponent<mapTutorial>();
		// The first-run tutorial is attached but disabled, so it does nothing until a script
		// enables it.
		tutorial.enabled = false;
		mapAnim anim = main.AddComponent<mapAnim>();
		// The intro clip lasts 3 s and fires mapZoomSound at 0.2 s, PinReady at 2.5 s and pos1 at
		// 2.6 s.
		main.AddComponent<Animator>().AddClip("intro", 3f, (0.2f, "mapZoomSound"), (2.5f, "PinReady"), (2.6f, "pos1"));

		// The main canvas: shown when the intro ends (mapLogic.Ready).
		GameObject can = Window("MainCanvas", null);
		map.can = can;
		map.City1 = Build.Txt("City1", can.transform);
		map.City2 = Build.Txt("City2", can.transform);
		map.clocktxt = Build.Txt("clocktxt", can.transform);
		map.moneytxt = Build.Txt("moneytxt", can.transform);
		map.FlightCostText = Build.Txt("FlightCostText", can.transform);
		map.dailyBonusTxt = Build.Txt("dailyBonusTxt", can.transform);
		map.bonusImage = Build.Obj("bonusImage", can.transform);
		// The array's order matters: the tutorials and reward code take it as given, and index 7
		// is the Routes button.
		Button[] mainButtons = {
			Build.Btn("HomeButton", can.transform, map.homeButton),
			Build.Btn("StoreButton", can.transform, store.StoreButton),
			Build.Btn("MissionsButton", can.transform, missions.openMission),
			Build.Btn("SkinsButton", can.transform, map.skinsButton),
			Build.Btn("ObjectivesButton", can.transform, map.objButton),
			Build.Btn("ClearButton", can.transform, map.ClearButton),
			Build.Btn("AdButton", can.transform, map.moneyBut),
			Build.Btn("RoutesButton", can.transform, map.routebutton) };
		Button fly = Build.Btn("FlyButton", can.transform, map.FlyButton);
		map.FlyButtonTween = fly.GetComponent<Image>();
		store.mainCanvas = can;
		missions.mainCan = can;
		tutorial.firstStageButtons = mainButtons;
		tutorial.fingers = Enumerable.Range(0, 7).Select(i => Build.Obj("finger" + i, can.transform)).ToArray();
		foreach (GameObject f in tutorial.fingers) f.SetActive(false);
		// The first tutorial popup has three pages and the second has two. Their page windows come
		// back through the out arguments into the tutorial's fields.
		tutorial.Popup1 = Popup("TutorialPopup1", can.transform, new[] { "tutorial 1/3", "tutorial 2/3", "tutorial 3/3" }, tutorial.NextSection, tutorial.BackSection, tutorial.Done, null, out tutorial.popUp1Windows);
		tutorial.Popup2 = Popup("TutorialPopup2", can.transform, new[] { "tutorial 1/2", "tutorial 2/2" }, tutorial.NextSection, tutorial.BackSection, tutorial.Done, null, out tutorial.popUp2Windows);
		SecondMapTutorial second = Build.Add<SecondMapTutorial>("SecondMapTutorial");
		second.fingers = Enumerable.Range(0, 6).Select(i => Build.Obj("finger" + i, second.transform)).ToArray();
		// The result is Routes, Home, Store, Missions, Skins, Objectives, Clear, Ad: Routes moved
		// to the front, and the other seven keep their order.
		second.firstStageButtons = new[] { mainButtons[7] }.Concat(mainButtons.Take(7)).ToArray(); // its first, left on, is Routes
		mapTutorial2 tutorial2 = Build.Add<mapTutorial2>("mapTutorial2");
		tutorial2.fingers = new GameObject[0];
		tutorial2.firstStageButtons = mainButtons;
		// Range(1, 6) yields 1 to 6, so there are six energy markers, energy1 to energy6. All
		// start hidden and go to map.energy1 to map.energy6 in order.
		GameObject[] energy = Enumerable.Range(1, 6).Select(i => Build.Obj("energy" + i, can.transform)).ToArray();
		foreach (GameObject e in energy) e.SetActive(false);
		map.energy1 = energy[0]; map.energy2 = energy[1]; map.energy3 = energy[2]; map.energy4 = energy[3]; map.energy5 = energy[4]; map.energy6 = energy[5];
		map.instractions = Build.Obj("instractions", can.transform);
		map.instractions.SetActive(false);
		map.pilotdestination = Build.Obj("pilotdestination", can.transform);
		map.pilotGoodLuck = Build.Obj("pilotGoodLuck", can.transform);
		map.pilotGoodLuck.SetActive(false);
		map.NoMoneyPanel = Window("NoMoneyPanel", null).GetComponent<Image>();
		Build.Btn("NoMoneyStoreButton", map.NoMoneyPanel.transform, map.NoMoneyToFly);
		Build.Btn("NoMoneyCloseButton", map.NoMoneyPanel.transform, () => map.NoMoneyPanel.gameObject.SetActive(false));
		map.lines = new GameObject[0];
		// Each cost entry takes a route's name in Routes order, so CostArray[i] belongs to the
		// same route as Routes[i].
		map.CostArray = Routes.Select(r => new mapLogic.FlightCost { name = r }).ToArray();

		// The routes canvas: 28 routes with their buy buttons, prices and stars, and the confirm panel.
		GameObject routeCan = Window("RoutesCanvas", null);
		map.routecan = routeCan;
		routes.routeCanvas = routeCan;
		routes.moneyText = Build.Txt("routesMoney", routeCan.transform);
		// All four route arrays have 28 slots, one per entry in Routes and RouteBuyers.
		routes.routsButtons = new Button[28];
		routes.buttonsMoney = new GameObject[28];
		routes.priceTexts = new Text[28];
		routes.starsArray = new routesScript.starsStruct[28];
		routes.tier2Buttons = Build.Obj("tier2Buttons", routeCan.transform, typeof(RectTransform), typeof(Image)).GetComponent<Image>();
		routes.tier3Buttons = Build.Obj("tier3Buttons", routeCan.transform, typeof(RectTransform), typeof(Image)).GetComponent<Image>();
		routes.tier4Buttons = Build.Obj("tier4Buttons", routeCan.transform, typeof(RectTransform), typeof(Image)).GetComponent<Image>();
		// Tier 1 has routes 0-2, tier 2 3-8, tier 3 9-18, tier 4 the rest (the tiers mapLogic logs); a tier's cover lies over its buttons.
		for (int i = 0; i < 28; i++)
		{
			// For example, i 5 goes under tier2Buttons and i 19 under tier4Buttons. Tier 1 buttons
			// sit directly on the routes canvas, so no cover can hide them.
			Transform tier = i < 3 ? routeCan.transform : i < 9 ? routes.tier2Buttons.transform : i < 19 ? routes.tier3Buttons.transform : routes.tier4Buttons.transform;
			routes.routsButtons[i] = Build.Btn("Buy" + RouteBuyers[i], tier, Call(routes, RouteBuyers[i]));
			routes.buttonsMoney[i] = Build.Obj("price" + RouteBuyers[i], routes.routsButtons[i].transform);
			routes.priceTexts[i] = Build.Txt("priceText" + RouteBuyers[i], routes.buttonsMoney[i].transform);
			// starsArray holds structs, but writing through the array index sets the field on the
			// element itself, because an array element is a variable. Each route gets five stars,
			// star1 to star5, all hidden.
			routes.starsArray[i].stars = Enumerable.Range(1, 5).Select(s => Build.Obj("star" + s, routes.routsButtons[i].transform)).ToArray();
			foreach (GameObject s in routes.starsArray[i].stars) s.SetActive(false);
		}
		Build.Btn("RoutesOkButton", routeCan.transform, map.okbutton);
		// The confirm panel is a child of the routes canvas and starts hidden.
		routes.confirmBuyPanel = Window("ConfirmBuyPanel", routeCan.transform);
		routes.confirmBuyPanelMoneyText = Build.Txt("confirmPrice", routes.confirmBuyPanel.transform);
		routes.yesButton = Build.Btn("YesButton", routes.confirmBuyPanel.transform, routes.yes2buy);
		Build.Btn("NoButton", routes.confirmBuyPanel.transform, routes.no2buy);

		// The coin store.
		GameObject storeCan = Window("StoreCanvas", null);
		store.storeCanvas = storeCan;
		// The routes script gets the same store canvas as the store script.
		routes.StoreCanvas = storeCan;
		store.timer = Build.Txt("videoTimer", storeCan.transform);
		store.videoAmountText = Build.Txt("videoAmount", storeCan.transform);
		// There are four price texts, one for each coin button below, from Money2000 to
		// Money500000.
		store.priceTexts = Enumerable.Range(0, 4).Select(i => Build.Txt("storePrice" + i, storeCan.transform)).ToArray();
		Build.Btn("Money2000", storeCan.transform, store.Money2000);
		Build.Btn("Money10000", storeCan.transform, store.Money10000);
		Build.Btn("Money100000", storeCan.transform, store.Money100000);
		Build.Btn("Money500000", storeCan.transform, store.Money500000);
		Build.Btn("RestoreButton", storeCan.transform, store.Restore);
		Build.Btn("VideoButton", storeCan.transform, store.videoButton);
		Build.Btn("StoreOkButton", storeCan.transform, store.OkButton);
		PackManager pack = Build.Add<PackManager>("PackManager");
		pack.Pack1Button = Build.Btn("Pack1Button", storeCan.transform, pack.Pack1);
		pack.priceTexts = new[] { Build.Txt("pack1Price", pack.Pack1Button.transform) };
		Build.Fill(pack);

		// The special missions.
		GameObject missionCan = Window("MissionCanvas", null);
		missions.missionCan = missionCan;
		missions.timeText = Build.Txt("missionHours", missionCan.transform);
		missions.lockedIcons = new GameObject[10];
		missions.houreToUnlockTexts = new Text[10];
		missions.priceTexts = new Text[10];
		missions.CoolDownTexts = new Text[10];
		// Every mission gets the same cooldown add, 60.
		missions.CoolDownTimeAdd = Enumerable.Repeat(60, 10).ToArray();
		for (int i = 0; i < 10; i++)
		{
			// Button and text names count from 1, while the arrays and MissionLaunchers count from
			// 0. For example, Mission3 calls usaBrazil and fills slot 2.
			Button launch = Build.Btn("Mission" + (i + 1), missionCan.transform, Call(missions, MissionLaunchers[i]));
			missions.lockedIcons[i] = Build.Obj("locked" + (i + 1), launch.transform);
			missions.houreToUnlockTexts[i] = Build.Txt("hoursToUnlock" + (i + 1), missions.lockedIcons[i].transform);
			missions.priceTexts[i] = Build.Txt("missionPrice" + (i + 1), missions.lockedIcons[i].transform);
			missions.CoolDownTexts[i] = Build.Txt("cooldown" + (i + 1), launch.transform);
			missions.CoolDownTexts[i].gameObject.SetActive(false);
		}
		Build.Btn("MissionsOkButton", missionCan.transform, missions.ok);
		missions.loading = Build.Obj("missionLoading", missionCan.transform);
		missions.loading.SetActive(false);

		// Skins and objectives.
		GameObject skinCan = Window("SkinsCanvas", null);
		map.Skincan = skinCan;
		skinsCanvas skins = skinCan.AddComponent<skinsCanvas>();
		SkinButtons(skins, skinCan.transform);
		Build.Btn("ColorsButton", skinCan.transform, map.colorButton);
		GameObject objCan = Window("ObjectivesCanvas", null);
		map.Objcan = objCan;
		Build.Btn("ObjectivesOkButton", objCan.transform, map.okbutton);

		// The six-hour bonus.
		map.bonusPanel = Window("BonusPanel", null);
		map.winBonusTxt = Build.Txt("winBonusTxt", map.bonusPanel.transform);
		map.collectBtn = Build.Btn("CollectButton", map.bonusPanel.transform, () => map.winBonus());
		map.collectDoubleBtn = Build.Btn("CollectDoubleButton", map.bonusPanel.transform, map.bonusVideoButton);
		Build.Btn("CloseBonusButton", map.bonusPanel.transform, map.CloseWinBonus);

		// Tiers, daily rewards, reward routes, pilot energy.
		TierManager tiers = Build.Add<TierManager>("TierManager");
		// Each cover is made after the route loop, so it is the last child of its tier's button
		// group and draws over those buttons.
		tiers.tier2Cover = TierCover("tier2Cover", routes.tier2Buttons.transform);
		tiers.tier3Cover = TierCover("tier3Cover", routes.tier3Buttons.transform);
		tiers.tier4Cover = TierCover("tier4Cover", routes.tier4Buttons.transform);
		tiers.mapTierTxt = Build.Txt("mapTierTxt", can.transform);
		tiers.newTierCanvas = Window("NewTierCanvas", null);
		tiers.newTierPopUp = tiers.newTierCanvas.GetComponent<Image>();
		tiers.newTierText = Build.Txt("newTierText", tiers.newTierCanvas.transform);
		// There are nine tier-unlocked images under the TierManager and nine hour texts on the
		// routes canvas.
		tiers.tierUnlocked = Enumerable.Range(0, 9).Select(i => Build.Obj("tierUnlocked" + i, tiers.transform, typeof(RectTransform), typeof(Image)).GetComponent<Image>()).ToArray();
		tiers.tierPanelTexts = Enumerable.Range(0, 9).Select(i => Build.Txt("tierHours" + i, routeCan.transform)).ToArray();
		Build.Fill(tiers);

		DailyRewardsManager daily = Build.Add<DailyRewardsManager>("DailyRewards");
		daily.panel = Window("DailyPanel", null).GetComponent<Image>();
		// There are eight gift images and eight taken images; the taken ones start hidden.
		daily.gifts = Enumerable.Range(1, 8).Select(i => Build.Obj("gift" + i, daily.panel.transform, typeof(RectTransform), typeof(Image)).GetComponent<Image>()).ToArray();
		daily.giftsBlack = Enumerable.Range(1, 8).Select(i => Build.Obj("giftTaken" + i, daily.panel.transform, typeof(RectTransform), typeof(Image)).GetComponent<Image>()).ToArray();
		foreach (Image g in daily.giftsBlack) g.gameObject.SetActive(false);
		daily.glow = Build.Obj("glow", daily.panel.transform, typeof(RectTransform), typeof(Image)).GetComponent<Image>();
		daily.glow.gameObject.SetActive(false);
		daily.okButton = Build.Btn("DailyOkButton", daily.panel.transform, daily.OkButton).GetComponent<Image>();
		Text[] dayTexts = daily.gifts.Select(g => Build.Txt("dayReward", g.transform)).ToArray();
		// A day's text is at index day - 1: day 5's text is dayTexts[4], in gift5.
		daily.day1RewardText = dayTexts[0]; daily.day2RewardText = dayTexts[1]; daily.day3RewardText = dayTexts[2]; daily.day5RewardText = dayTexts[4]; daily.day6RewardText = dayTexts[5]; daily.day7RewardText = dayTexts[6];
		daily.day1Reward = 100; daily.day2Reward = 200; daily.day3Reward = 300; daily.day5Reward = 500; daily.day6Reward = 600; daily.day7Reward = 1000;
		Build.Fill(daily);

		RewardMissionsManager reward = Build.Add<RewardMissionsManager>("RewardMissions");
		reward.indiaPopup = Window("IndiaPopup", null).GetComponent<Image>();
		reward.indiaFlyButton = Build.Btn("IndiaFlyButton", reward.indiaPopup.transform, reward.flyIndia);
		Build.Btn("IndiaCloseButton", reward.indiaPopup.transform, reward.CloseIndiaPopup);
		reward.ukPopup = Window("UkPopup", null).GetComponent<Image>();
		reward.ukFlyButton = Build.Btn("UkFlyButton", reward.ukPopup.transform, reward.flyUk);
		Build.Btn("UkCloseButton", reward.ukPopup.transform, reward.CloseUkPopup);
		reward.ButtonsDisable = mainButtons;
		reward.indiaRoutesButtons = new GameObject[0];
		reward.ukRoutesButtons = new GameObject[0];
		// Each reward pin's active object, locked marker and cooldown text come back through the
		// out arguments into RewardMissionsManager's fields. mapAnim gets the outer pin.
		anim.india = RewardPin<indiaTouch>("india", 2.4f, 0f, out reward.indiaActive, out reward.indiaDisabled, out reward.indiaCoolDownText);
		anim.uk = RewardPin<ukTouch>("uk", -1.8f, 2.6f, out reward.ukActive, out reward.ukDisabled, out reward.ukCoolDownText);
		Build.Fill(reward);

		Build.Fill(Build.Add<pilotEnergy>("pilotEnergy"));

		// The world map: city pins, the reward pins (shown after the intro), the control tower's planes.
		anim.ny = Pin<usaTouch>("ny", -4f, 1.5f).gameObject;
		anim.paris = Pin<franceTouch>("paris", -1.2f, 2f).gameObject;
		anim.japan = Pin<japanTouch>("tokyo", 5f, 1.5f).gameObject;
		anim.china = Pin<chinaTouch>("china", 3.6f, 1f).gameObject;
		anim.rio = Pin<brazilTouch>("rio", -3f, -2f).gameObject;
		anim.russia = Pin<russiaTouch>("russia", 1.5f, 2.8f).gameObject;
		anim.dubai = Pin<dubaiTouch>("dubai", 1.2f, 0.2f).gameObject;
		anim.israel = Pin<israelTouch>("israel", 0.4f, 0.9f).gameObject;
		anim.lines = Build.Obj("lines");
		controlTower tower = Build.Add<controlTower>("controlTowerPlanes");
		// A tower plane crosses the map; its clip ends with Donw, which removes it.
		tower.planes = Enumerable.Range(0, 5).Select(i => Build.Prefab("towerPlane" + i, typeof(destroyPlane))).ToArray();
		// Every tower plane's clip lasts 8 s and fires Donw at its last moment.
		foreach (GameObject towerPlane in tower.planes) towerPlane.AddComponent<Animator>().AddClip("cross", 8f, (8f, "Donw"));
		// The tower object starts inactive, and mapAnim holds it.
		tower.gameObject.SetActive(false);
		anim.controlTowerPlanes = tower.gameObject;

		// The origin and destination picker, its list of the eight cities (in the city scripts' sprite order).
		NewRouteSelectManager picker = Build.Add<NewRouteSelectManager>("NewRouteSelectManager", can.transform);
		picker.originCityNameTxt = Build.Txt("originCity", can.transform, "ORIGIN");
		picker.destinationCityNameTxt = Build.Txt("destinationCity", can.transform, "DESTINATION");
		picker.originButton = Build.Btn("OriginButton", can.transform, picker.OriginButton);
		picker.destinationButton = Build.Btn("DestinationButton", can.transform, picker.DestinationButton);
		picker.originImage = picker.originButton.GetComponent<Image>();
		picker.destinationImage = picker.destinationButton.GetComponent<Image>();
		picker.flyButton = fly;
		picker.cityListPanel = Window("CityList", can.transform);
		// This list order, not RegisterFlights' order, is what SelectCity receives and what
		// indexes citySprites: index 6 is Dubai.
		string[] cities = { "Brazil", "China", "France", "Israel", "Japan", "Russia", "Dubai", "Usa" };
		picker.citybutton = new Button[8];
		// The copy into city is needed because a for loop's variable is shared by every iteration.
		// Without it, each button's lambda would pass the final value, 8.
		for (int i = 0; i < 8; i++) { int city = i; picker.citybutton[i] = Build.Btn("City" + cities[i], picker.cityListPanel.transform, () => picker.SelectCity(city)); }
		picker.citySprites = cities.Select(c => new Sprite { name = c }).ToArray();
		Build.Fill(picker);
		BuyRoutePlane routePlane = Build.Add<BuyRoutePlane>("BuyRoutePlane");
		routePlane.routePlane = Build.Obj("routePlane", routePlane.transform);
		Build.Fill(routePlane);
		// AirlineMap hangs its opening button on the main canvas, so it runs after that canvas
		// exists.
		AirlineMap(can.transform);
		foreach (Component c in new Component[] { map, routes, store, missions, tutorial, anim, second, skins })
			Build.Fill(c);
		// This is assigned after Fill, so null is the value the scene starts with.
		routes.buttonChange = null; // empty in the scene: the highlighted route button, none yet
	}

	/// <summary>A reward route's pin (shown after the intro): the touchable city, on once the daily rewards unlock it, with its cooldown text; before, a greyed marker.</summary>
	static GameObject RewardPin<T>(string name, float x, float y, out GameObject active, out GameObject disabled, out TextMesh cooldown) where T : MonoBehaviour
	{
		// The outer pin holds both states: the touchable city and the locked marker. The pin
		// starts inactive, and the touchable part is inactive inside it as well.
		GameObject pin = Build.Obj(name + "Pin");
		active = Build.Touchable(name, new Vector3(x, y, 0), pin.transform);
		active.AddComponent<T>();
		active.SetActive(false);
		cooldown = Build.Obj(name + "Cooldown", active.transform).AddComponent<TextMesh>();
		var pulse = cooldown.gameObject.AddComponent<DG.Tweening.DOTweenAnimation>();
		// The cooldown pulse is short: two 0.1 s Yoyo loops scale the text to 1.2 and back once.
		pulse.animationType = DG.Tweening.DOTweenAnimationType.Scale; pulse.endValueV3 = new Vector3(1.2f, 1.2f, 1f); pulse.duration = 0.1f; pulse.loops = 2; pulse.loopType = DG.Tweening.LoopType.Yoyo;
		disabled = Build.Obj(name + "Locked", pin.transform);
		pin.SetActive(false);
		return pin;
	}

	static Image TierCover(string name, Transform parent)
	{
		// A CanvasGroup is added alongside the cover's Image, for scripts that work through it.
		GameObject go = Build.Obj(name, parent, typeof(RectTransform), typeof(Image), typeof(CanvasGroup));
		return go.GetComponent<Image>();
	}

	/// <summary>
	/// This builds a separate scene whose canvas starts active and holds only the skin buttons.
	/// </summary>
	static void Colors()
	{
		Persistent();
		Build.MainCamera(new Vector3(0, 0, -10));
		GameObject can = Window("ColorsCanvas", null, true);
		skinsCanvas skins = can.AddComponent<skinsCanvas>();
		SkinButtons(skins, can.transform);
		Build.Fill(skins);
	}

	/// <summary>The skins choice: one button a colour, the red one locked until the starter pack unlocks it, and Done.</summary>
	static void SkinButtons(skinsCanvas skins, Transform parent)
	{
		// These colour names match changePlaneColor's texture fields in the flight scene, and
		// index i of chosenMarks belongs to colors[i].
		string[] colors = { "blue", "red", "green", "royal", "black" };
		skins.chosenMarks = new GameObject[5];
		for (int i = 0; i < 5; i++)
		{
			string color = colors[i];
			// The button name capitalises the colour, as in ColorRoyal. Because color is declared
			// inside the loop, each lambda keeps its own colour.
			Button b = Build.Btn("Color" + char.ToUpper(color[0]) + color.Substring(1), parent, () => skins.ChooseColor(color));
			skins.chosenMarks[i] = Build.Obj("chosen", b.transform);
			// Only the red button also gets a lock object, and both are stored on skinsCanvas.
			if (color == "red") { skins.redButton = b; skins.redLock = Build.Obj("redLock", b.transform); }
		}
		Build.Btn("SkinsDoneButton", parent, skins.done);
	}
}
