using UnityEngine;
using Xunit;

// The airline screen on the map, through the player's commands: planes bought and sold (A1), timed flights (A2), building upgrades (A3).
public class AirlineTests
{
	/// <summary>
	/// Starts the game, lets the map load, then opens the airline screen. Every test begins from
	/// here.
	/// </summary>
	const string Map = "tap play\nwait 4\nclick AirlineButton\n";

	static Play NewGame() { return new Play("takeofftutorial", 1, "maptutorial", 1, "chinajapan", 1, "money", 50000); }

	/// <summary>Quits and starts the game again on the same saved data, then opens the airline screen.</summary>
	static string Restart(string commands = "")
	{
		// A new Commands on the same PlayerPrefs path stands for a relaunch. Only what was saved
		// carries over. Each line runs on its own, and their outputs are joined.
		var game = new Commands(PlayerPrefs.path);
		string output = "";
		foreach (string line in (Map + commands).Split('\n')) output += game.Run(line);
		return output;
	}

	[Fact]
	public void A1_APlaneBoughtIsPaidAndKeptThenSold()
	{
		var p = NewGame();
		p.Do(Map);
		int before = Play.Money;
		Assert.Contains("buy DASH into slot 0: done", p.Do("click BuyDASH"));
		// The DASH costs 15000. The refused A380 must leave the money untouched.
		Assert.Equal(before - 15000, Play.Money);
		Assert.Contains("buy A380 into slot 1: refused", p.Do("click BuyA380"));
		Assert.Equal(before - 15000, Play.Money);

		Restart();
		Assert.Contains("SellPlane0", Commands.Show());
		Restart("click SellPlane0");
		// The sale gives 3000 back, so the net is before − 12000.
		Assert.Equal(before - 15000 + 3000, Play.Money);
		Assert.DoesNotContain("SellPlane0", Commands.Show());
	}

	[Fact]
	public void A2_APlaneFliesWhereItCanReachAndLandsWhenItsTimeHasCome()
	{
		var p = NewGame();
		p.Do(Map + "click BuyDASH\nclick AirlinePlane0");
		Assert.Contains("flight to JAPAN: refused", p.Do("click SendToJAPAN"));
		Assert.Contains("flight to DUBAI: done", p.Do("click SendToDUBAI\nwait 5"));
		Assert.Contains("MapPlaneDASH(Clone)", p.Show());

		Restart();
		Assert.Contains("MapPlaneDASH(Clone)", Commands.Show());
		// An ETA a minute in the past, written in DateTime.ToBinary form, makes the flight due on
		// the next launch.
		p.Do("set flightIndex0flightETA " + System.DateTime.Now.AddMinutes(-1).ToBinary());
		Restart();
		Assert.DoesNotContain("MapPlaneDASH(Clone)", Commands.Show());
		Assert.Equal(0, PlayerPrefs.GetInt("flightIndex0flightActive"));
		Assert.Contains("flight to ISRAEL: done", Restart("click AirlinePlane0\nclick SendToISRAEL"));
	}

	[Fact]
	public void A3_ABuildingUpgradeRunsItsTimerAndCompletes()
	{
		var p = NewGame();
		Assert.Contains("runway upgrade: done", p.Do(Map + "click UpgradeRunway\nwait 2"));
		// Two seconds into a thirty-minute timer, it reads 00:29:5x.
		Assert.Contains("runwayTimer: 00:29:5", p.Show());
		Assert.Contains("runway upgrade: refused", p.Do("click UpgradeRunway"));

		// An ETA of 0 is long past, so the restart must finish the upgrade.
		p.Do("set RUNWAYbuildingUpgradeETA 0");
		Restart();
		Assert.Equal(1, PlayerPrefs.GetInt("RUNWAYbuildingLevel"));
		Assert.DoesNotContain("runwayTimer", Commands.Show());
	}

	// Fault: picking a plane that is in flight kept the last index picked (0 on a fresh map), so the flight took that other plane.
	[Fact]
	public void APlaneInFlightIsRefusedNotSwappedForAnother()
	{
		var p = NewGame();
		p.Do(Map + "click BuyDASH\nclick BuyDASH\nclick AirlinePlane1\nclick SendToDUBAI");
		// Plane 1 is still flying to Dubai. Plane 0 must stay idle rather than take the flight.
		Assert.Contains("flight to ISRAEL: refused", Restart("click AirlinePlane1\nclick SendToISRAEL"));
		Assert.Equal(0, PlayerPrefs.GetInt("transportPlaneIndex0transportPlaneActive"));
	}
}
