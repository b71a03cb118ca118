using System.Linq;
using UnityEngine;
using Xunit;

// The flights, flown from the map with the player's commands through the flight scene's builder.
public class FlightTests
{
	/// <summary>China–Japan from the map: Fly, the stair car leaves, throttle and a 6° nose, the first radio, level at the 45 marker to the descent.</summary>
	public const string ChinaJapanToApproach = @"tap play
wait 4
tap china
tap tokyo
click FlyButton
wait 7
slide throttle 0.8
wait 14
hold left 0.6
wait 5
click Gearsup
wait 20
click Mic1
wait 30
slide throttle 0.48
wait 140";

	public static Play AfterTutorials(params object[] more)
	{
		// Both tutorials done, China–Japan owned, and today's day and year, so opening the map
		// pays no daily reward. The caller's keys follow.
		var saved = new System.Collections.Generic.List<object> { "takeofftutorial", 1, "maptutorial", 1, "chinajapan", 1, "money", 1000, "eventDay", 1, "dayOfYear", System.DateTime.Now.DayOfYear, "changeYear", System.DateTime.Now.Year };
		saved.AddRange(more);
		return new Play(saved.ToArray());
	}

	[Fact]
	public void ChinaJapanFlightLandsAndPaysMoneyHoursAndStars()
	{
		Play p = AfterTutorials();
		p.Do(ChinaJapanToApproach);
		Assert.Equal("china - japan", Application.loadedLevelName);
		Assert.InRange(plane.instance.transform.position.x, 2900f, 3300f);
		Assert.InRange(plane.instance.transform.position.y, 35f, 60f);
		int before = Play.Money;
		p.Do("click Mic2\nslide throttle 0.5\nclick Flapsup\nwait 15\nclick Gearsdown\nwait 55\nslide throttle 0\nwait 8");
		Assert.True(plane.instance.Finish && !plane.instance.crush);
		Assert.InRange(plane.instance.transform.position.x, PlayerPrefs.GetFloat("startrunway"), PlayerPrefs.GetFloat("endrunway"));
		// The save starts with no hours, so this one flight leaves 2.5 in the hours total.
		Assert.Equal(2.5f, PlayerPrefs.GetFloat("time"));
		int happy = logicS.instance.happyNum;
		// Passengers times moneyMulti, truncated, plus the route minimum and the 100 for the
		// objective. For example, 40 passengers at 1.5 give 60 + minmoney + 100.
		Assert.Equal(before + (int)(happy * PlayerPrefs.GetFloat("moneyMulti")) + PlayerPrefs.GetInt("minmoney") + 100, Play.Money);
		Assert.Equal(4, PlayerPrefs.GetInt("chinajapanstars")); // GREAT
		p.Do("wait 5"); // the panel counts up what was paid
		// Once the count-up is done, the panel shows exactly the amount paid.
		Assert.Equal((Play.Money - before).ToString(), logicS.instance.totalmoneytxt.text);
		Assert.Equal("100", logicS.instance.objmoneytxt.text);
		Assert.Equal(2.5f.ToString("f1"), logicS.instance.clocktxt.text);
		Assert.Equal(2, PlayerPrefs.GetInt("obj"));
		p.Do("click FinishOkButton\nwait 2");
		Assert.Equal("map", Application.loadedLevelName);
		p.Do("wait 2\nclick CloseBonusButton\nclick RoutesButton"); // the routes screen shows the 4 stars
		Assert.NotNull(GameObject.Find("RoutesCanvas"));
		Assert.Equal(4, Object.FindObjectOfType<routesScript>().starsArray[0].stars.Count(s => s.activeSelf));
	}
}
