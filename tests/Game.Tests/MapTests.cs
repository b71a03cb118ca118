/*
 * Drives the world map as a player would and checks the saved keys, the money, the open canvases
 * and the loaded scene after each step. Most tests start from Map, which saves a player past both
 * tutorials and opens the map; a few build their own Play to start earlier or to carry a key from
 * one run into the next. Play's Do runs the commands and returns what they printed, and Show lists
 * the open screen, so string asserts check both.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The map through the player's commands (P1–P15), and the rules those jobs rest on.
public class MapTests
{
	/// <summary>
	/// Tapping play and waiting four seconds leaves the map open; tests repeat it after Escape to
	/// open the map again.
	/// </summary>
	const string Open = "tap play\nwait 4";

	/// <summary>A player past both map tutorials, today's daily reward taken, no six-hour bonus yet; the given keys on top. The map is open.</summary>
	static Play Map(params object[] saved)
	{
		// Saving today's day and year with eventDay 1 counts today's daily reward as taken, so no
		// reward panel covers the map.
		object[] done = { "takeofftutorial", 1, "maptutorial", 1, "chinajapan", 1, "israeldubai", 1, "money", 5000,
			"dayOfYear", DateTime.Now.DayOfYear, "eventDay", 1, "changeYear", DateTime.Now.Year };
		// The caller's keys come after the defaults; tests such as P3 and FlyRefuses pass their
		// own money to change the default 5000.
		var p = new Play(done.Concat(saved).ToArray());
		p.Do(Open);
		return p;
	}

	static bool On(string name) { return GameObject.Find(name) != null; }
	static string Text(string name) { return GameObject.Find(name).GetComponent<UnityEngine.UI.Text>().text; }
	/// <summary>
	/// Twenty minutes back, stored the way the game stores its times: DateTime.ToBinary as a
	/// string.
	/// </summary>
	static string Past { get { return DateTime.Now.AddMinutes(-20).ToBinary().ToString(); } }

	[Fact]
	public void P1_IntroShowsMoneyAndPinsEscapeClosesThePanelThenGoesHome()
	{
		var p = Map();
		Assert.Contains("moneytxt: 5000", p.Show());
		Assert.Contains("touch: ny, paris, tokyo, china, rio, russia, dubai, israel", p.Show());
		p.Do("click StoreButton\nkey Escape");
		Assert.False(On("StoreCanvas"));
		Assert.True(On("MainCanvas"));
		p.Do("key Escape");
		Assert.Equal("mainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void P2_TutorialsBuyChinaJapanThenIsraelDubai()
	{
		// Only the takeoff tutorial is saved, so the map opens with its tutorial and 500 coins;
		// buying China–Japan spends all 500.
		var p = new Play("takeofftutorial", 1);
		p.Do(Open);
		Assert.Equal(500, Play.Money);
		Assert.Contains("StoreButton (locked)", p.Show());
		p.Do("click TutorialNext\nclick TutorialNext\nclick TutorialDone\nclick RoutesButton\nclick BuyChinaJapan");
		Assert.Equal(1, PlayerPrefs.GetInt("chinajapan"));
		Assert.Equal(0, Play.Money);
		// Escape and opening again bring up the daily reward panel, which must be closed before
		// Routes can be reached.
		p.Do("key Escape\n" + Open + "\nclick DailyOkButton\nclick RoutesButton\nclick BuyIsraelDubai\nclick YesButton");
		Assert.Equal(1, PlayerPrefs.GetInt("israeldubai"));
		Assert.Equal(100, Play.Money); // the tutorial's 1000 for the route, and the first daily reward
	}

	[Fact]
	public void P3_ARouteIsBoughtThroughTheConfirmPanelAndWithoutTheMoneyTheStoreOpens()
	{
		// France–Russia costs 2500, so 3000 buys it and leaves 500, which is too little for
		// Israel–Russia; that refusal opens the store instead.
		var p = Map("money", 3000, "tier", 2);
		p.Do("click RoutesButton\nclick BuyFranceRussia");
		Assert.Equal("2500", Text("confirmPrice"));
		p.Do("click YesButton");
		Assert.Equal(1, PlayerPrefs.GetInt("francerussia"));
		Assert.Equal(500, Play.Money);
		p.Do("click RoutesButton\nclick BuyIsraelRussia\nclick YesButton");
		Assert.Equal(0, PlayerPrefs.GetInt("israelrussia"));
		Assert.Equal(500, Play.Money);
		Assert.True(On("StoreCanvas"));
	}

	[Fact]
	public void P4_PickedCitiesShowTheCostClearResetsAndFlyPaysAndAsksForTheRoute()
	{
		var p = Map("francerussia", 1);
		// Paris to Russia costs 30, so Fly leaves 5000 - 30 = 4970; the scene name puts the origin
		// first.
		p.Do("tap paris\ntap russia");
		Assert.Equal("30", Text("FlightCostText"));
		p.Do("click ClearButton");
		Assert.Equal("ORIGIN", Text("originCity"));
		Assert.Equal("", Text("FlightCostText"));
		p.Do("click OriginButton\nclick CityRussia\nclick DestinationButton\nclick CityFrance");
		Assert.Equal("Russia", Text("originCity"));
		p.Do("click FlyButton\nwait 1");
		Assert.Equal(4970, Play.Money);
		Assert.Equal("russia - france", Application.loadedLevelName);
	}

	[Fact]
	public void FlyRefusesAnUnownedRouteAndARouteItCannotPay()
	{
		var p = Map("francerussia", 1, "money", 10);
		// Tokyo is not on an owned route from Paris, so the destination stays unset until Russia
		// is tapped.
		p.Do("tap paris\ntap tokyo");
		Assert.Equal("DESTINATION", Text("destinationCity"));
		p.Do("tap russia\nclick FlyButton");
		Assert.True(On("NoMoneyPanel"));
		Assert.Equal(10, Play.Money);
		Assert.Equal("map", Application.loadedLevelName);
		p.Do("click NoMoneyStoreButton");
		Assert.True(On("StoreCanvas"));
	}

	[Fact]
	public void P5_UnpaidPacksLeaveTheMoneyNothingIsRestoredTheStarterPackIsOffered()
	{
		var p = Map();
		p.Do("click StoreButton");
		Assert.Contains("pack1Price: JUST", p.Show());
		string said = p.Do("click Money2000\nclick Pack1Button\nclick RestoreButton");
		Assert.Contains("money2000 was not paid", said);
		Assert.Contains("pack_1 was not paid", said);
		Assert.Contains("nothing to restore", said);
		Assert.Equal(5000, Play.Money);
		Assert.Equal(0, PlayerPrefs.GetInt("redunlock"));
	}

	[Fact]
	public void APaidStarterPackGivesItsCoinsUnlocksRedAndIsNoLongerOffered()
	{
		var p = Map();
		p.Do("click SkinsButton\nclick ColorRed");
		Assert.Equal("", PlayerPrefs.GetString("color"));
		p.Do("click SkinsDoneButton\nclick StoreButton");
		// The purchase flag is static and the tests share one world, so finally clears it even
		// when the click throws; without that, later store tests would be paid.
		Prime31.IAP.testPurchasesSucceed = true;
		try { p.Do("click Pack1Button"); }
		finally { Prime31.IAP.testPurchasesSucceed = false; }
		// 5000 plus the pack's 50000 coins.
		Assert.Equal(55000, Play.Money);
		Assert.Equal(1, PlayerPrefs.GetInt("pack1Finish"));
		Assert.False(On("Pack1Button"));
		// Red was refused before the pack, so the saved colour stayed empty; after the pack the
		// same click saves it.
		p.Do("key Escape\nclick SkinsButton\nclick ColorRed");
		Assert.Equal("red", PlayerPrefs.GetString("color"));
	}

	[Fact]
	public void P6_TheStoreVideoPaysOnceThenShowsItsCooldownAndTheAdButtonShowsAnAd()
	{
		var p = Map();
		Assert.Contains("Interstitial: shown", p.Do("click AdButton"));
		p.Do("click StoreButton\nclick VideoButton");
		// The video pays 100 once; the second click leaves the money at 5100 and the timer counts
		// down from just under an hour.
		Assert.Equal(5100, Play.Money);
		p.Do("click VideoButton");
		Assert.Equal(5100, Play.Money);
		Assert.StartsWith("00:59:", Text("videoTimer"));
	}

	[Fact]
	public void P7_TheSixHourBonusPaysThenDoubleThroughTheVideo()
	{
		// With firstflightpress saved the six-hour bonus panel shows 200; Collect pays it and
		// starts a countdown from just under six hours.
		var p = Map("firstflightpress", 1);
		Assert.Equal("200", Text("winBonusTxt"));
		p.Do("click CollectButton");
		Assert.Equal(5200, Play.Money);
		Assert.StartsWith("05:59:", Text("dailyBonusTxt"));
		// Clearing bonustime makes the bonus due again when the map reopens, and the doubled
		// collect pays 400: 5200 + 400 = 5600.
		p.Do("set bonustime 0\nkey Escape\n" + Open + "\nclick CollectDoubleButton");
		Assert.Equal(5600, Play.Money);
		Assert.False(On("BonusPanel"));
	}

	[Fact]
	public void P8_TheDailyRewardPaysOnANewDayAndDays4And8OpenTheRewardRoutes()
	{
		// Yesterday's day with eventDay 2 makes this opening a new day: the reward pays 300 and
		// eventDay moves on to 3.
		var p = Map("eventDay", 2, "dayOfYear", DateTime.Now.DayOfYear - 1);
		Assert.Equal(5300, Play.Money);
		Assert.Equal(3, PlayerPrefs.GetInt("eventDay"));
		// A past changeYear makes the next opening another new day, so eventDay reaches 4 and
		// unlocks India–Indonesia; eventDay 7 then reaches 8 and unlocks UK–USA.
		p.Do("click DailyOkButton\nkey Escape\nset changeYear 2000\n" + Open);
		Assert.Equal(1, PlayerPrefs.GetInt("indiaIndoneziaUnlock"));
		Assert.True(On("india"));
		Assert.Contains("RoutesButton (locked)", p.Show());
		p.Do("set eventDay 7\nset changeYear 2000\nkey Escape\n" + Open);
		Assert.Equal(1, PlayerPrefs.GetInt("ukUsaUnlock"));
		Assert.True(On("uk"));
	}

	[Fact]
	public void P9_ARewardRouteFliesThenWaitsForItsCooldown()
	{
		var p = Map("indiaIndoneziaUnlock", 1);
		Assert.False(On("uk"));
		p.Do("tap india");
		Assert.True(On("IndiaPopup"));
		p.Do("click IndiaFlyButton\nwait 1");
		Assert.Equal("india - indonezia - reward", Application.loadedLevelName);
		// A cool date ten minutes ahead keeps the popup closed and shows the time left, which
		// starts with 00:09.
		p = Map("indiaIndoneziaUnlock", 1, "indiaCoolDate", DateTime.Now.AddMinutes(10).ToBinary().ToString());
		p.Do("tap india");
		Assert.False(On("IndiaPopup"));
		Assert.Contains("indiaCooldown: 00:09:", p.Show());
	}

	[Fact]
	public void P10_AMissionUnlocksByHoursLaunchesAndCoolsDownOthersAskToBePaid()
	{
		// With 25 hours flown mission 1 is ready and the notification shows one; mission 2 needs
		// 70 hours and asks for a purchase instead.
		var p = Map("time", 25f);
		Assert.Equal("1", Text("notifTxt"));
		p.Do("click MissionsButton");
		Assert.Equal("Ready", Text("cooldown1"));
		Assert.Equal("25.0/70", Text("hoursToUnlock2"));
		Assert.Contains("special_2 was not paid", p.Do("click Mission2"));
		p.Do("click Mission1\nwait 1");
		Assert.Equal("russia - israel - special", Application.loadedLevelName);
		// The cooldown that launching mission 1 saved is read before the new Play starts and
		// passed to it, so this run starts with mission 1 cooling down and stays on the map.
		p = Map("time", 25f, "missioncooldown0", PlayerPrefs.GetString("missioncooldown0"));
		p.Do("click MissionsButton\nclick Mission1");
		Assert.StartsWith("COOLDOWN:", Text("cooldown1"));
		Assert.Equal("map", Application.loadedLevelName);
	}

	[Fact]
	public void P11_TheTierRisesWithHoursAndOpensItsRoutes()
	{
		// At 35 hours the tier rises to 2; the routes screen opens after the announcement, with
		// tier 3's routes still covered.
		var p = Map("time", 35f);
		Assert.Equal(2, PlayerPrefs.GetInt("tier"));
		Assert.Contains("TIER 2 UNLOCKED", Text("newTierText"));
		p.Do("wait 4");
		Assert.True(On("RoutesCanvas"));
		Assert.False(On("tier2Cover"));
		Assert.True(On("tier3Cover"));
		Assert.Contains("BuyIsraelChina is covered", p.Do("click BuyIsraelChina"));
		p.Do("click BuyIsraelRussia");
		Assert.True(On("ConfirmBuyPanel"));
	}

	[Fact]
	public void P12_PilotEnergyRefillsOneBarEveryEightMinutes()
	{
		// Twenty minutes at one bar per eight refill two bars: 3 + 2 = 5, and the sixth bar stays
		// hidden.
		var p = Map("energy", 3, "time1", Past);
		Assert.Equal(5, PlayerPrefs.GetInt("energy"));
		Assert.True(On("energy5"));
		Assert.False(On("energy6"));
	}

	[Fact]
	public void EnergyFromAnotherYearIsFullAndItsBarShowsIt()
	{
		// Time 0 decodes to year 1, so the elapsed time fills the energy to its maximum of 6.
		Map("energy", 1, "time1", "0");
		Assert.Equal(6, PlayerPrefs.GetInt("energy"));
		Assert.True(On("energy6"));
	}

	[Fact]
	public void P13_SkinsChangeTheSavedColourOnTheMapAndInTheColorsScene()
	{
		var p = Map();
		// Red is not unlocked here, so its click leaves green saved.
		p.Do("click SkinsButton\nclick ColorGreen\nclick ColorRed");
		Assert.Equal("green", PlayerPrefs.GetString("color"));
		p.Do("click ColorsButton\nclick ColorRoyal\nclick SkinsDoneButton");
		Assert.Equal("royal", PlayerPrefs.GetString("color"));
		Assert.Equal("map", Application.loadedLevelName);
		p.Do("wait 4\ntap china\ntap tokyo\nclick FlyButton\nwait 3");
		Assert.Contains("colour=royal", p.Show());
	}

	[Fact]
	public void P14_TheObjectivesPanelOpensAndCloses()
	{
		var p = Map();
		p.Do("click ObjectivesButton");
		Assert.True(On("ObjectivesCanvas"));
		Assert.False(On("MainCanvas"));
		p.Do("click ObjectivesOkButton");
		Assert.False(On("ObjectivesCanvas"));
		Assert.True(On("MainCanvas"));
	}

	[Fact]
	public void P15_TheTowerSendsPlanesAndABoughtRoutesPlaneFliesBetweenItsPins()
	{
		var p = Map("money", 3000);
		// The tower's spawned planes are clones whose names start with towerPlane.
		Assert.Contains(UnityEngine.Object.FindObjectsOfType<GameObject>(), g => g.name.StartsWith("towerPlane") && g.name.EndsWith("(Clone)"));
		p.Do("click RoutesButton\nclick BuyFranceRussia\nclick YesButton\nwait 0.5");
		Transform plane = GameObject.Find("routePlane").transform, paris = GameObject.Find("paris").transform, russia = GameObject.Find("russia").transform;
		// Distances are measured at the plane's own z, so only its movement across the map counts
		// toward Russia.
		float toGo = Vector3.Distance(plane.position, new Vector3(russia.position.x, russia.position.y, plane.position.z));
		p.Do("wait 1");
		Assert.True(Vector3.Distance(plane.position, new Vector3(russia.position.x, russia.position.y, plane.position.z)) < toGo);
		Assert.Equal("france", PlayerPrefs.GetString("newcity1formap"));
	}
}
