using DG.Tweening;
using Prime31;
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;


public class mapLogic : MonoBehaviour
{
	public static mapLogic instance;
	public Texture2D window;

	public Texture2D header;
	public Texture2D clock;
	public Texture2D energyback;
	public Texture2D energybar;
	public GUISkin whitetext;
	public GUISkin flyButton;
	public GUISkin clearButton;
	public GUISkin headerSkin;
	public string city1 = string.Empty;
	public string city2 = string.Empty;
	public int pressCount;
	public float city1Pos = 0.0f;
#if UNITY_ANDROID
	private static string MY_AD_UNIT_ID_INT = "YOUR_ANDROID_INTERSTITIAL_AD_UNIT_ID";
	private static string MY_AD_UNIT_ID_BAN = "YOUR_ANDROID_BANNER_AD_UNIT_ID";
#else
	private static string MY_AD_UNIT_ID_INT = "YOUR_INTERSTITIAL_AD_UNIT_ID";
	private static string MY_AD_UNIT_ID_BAN = "YOUR_BANNER_AD_UNIT_ID";
#endif
	routesScript routeScipt;
	storeScript StoreScript;
	usaTouch usa;
	franceTouch france;
	chinaTouch china;
	japanTouch japan;
	israelTouch israel;
	dubaiTouch dubai;
	russiaTouch russia;
	brazilTouch brazil;
	public AudioClip click;
	public AudioClip clickDown;
	public AudioClip gling;
	public AudioClip winBonusSound;
	public AudioClip FlySound;
	public bool Ready = false; //IF LOADING IS DONE
	public bool windowOpen = false;
	public bool loading = false;
	public GameObject pilotGoodLuck;
	public GameObject pilotdestination;
	public GameObject can;
	public GameObject Skincan;
	public GameObject Objcan;
	public Text City1;
	public Text City2;
	public Text clocktxt;
	public Text moneytxt;
	public GameObject energy1;
	public GameObject energy2;
	public GameObject energy3;
	public GameObject energy4;
	public GameObject energy5;
	public GameObject energy6;

	public GameObject routecan;
	public GameObject instractions;

	public Text dailyBonusTxt;
	public GameObject bonusPanel;
	public GameObject bonusImage;
	public Text winBonusTxt;
	private bool exitBonus;


	public bool tutorialFinish = true;


	/// Draw Route 


	public LineRenderer lineRenderer;
	public Transform origin;
	public Transform destenation;
	public GameObject[] lines;


	DateTime newDate;
	DateTime currentDate;
	TimeSpan difference;

	public FlightCost[] CostArray;

	[Serializable] public struct FlightCost
	{
		public string name;
		public int cost;

	}

	public Text FlightCostText;
	public Image FlyButtonTween;
	public Image NoMoneyPanel;
	public Button collectBtn;
	public Button collectDoubleBtn;

	public bool routeOpen = false;
	public bool SkinOpen = false;
	public bool ObjOpen = false;
	public bool StoreOpen = false;
	public bool MissionOpen = false;
	public bool BonusOpen = false;

	void Awake()
	{
		instance = this;

		if(PlayerPrefs.GetInt("maptutorial",0) == 0)
		{
			tutorialFinish = false;
		}
	}
	// Use this for initialization
	void Start()
	{
		city1 = string.Empty;
		city2 = string.Empty;
		if (PlayerPrefs.GetInt("tutorial", 0) == 0)
		{
			PlayerPrefs.SetInt("tutorial", 1);
		}

		if(PlayerPrefs.GetInt("maptutorial",0) == 0)
		{
			GetComponent<mapTutorial>().enabled = true;
		}

		clocktxt.text = PlayerPrefs.GetFloat("time",0).ToString("f1");
		moneytxt.text = PlayerPrefs.GetInt("money", 0).ToString();

		routeScipt = GameObject.Find("Main Camera").GetComponent<routesScript>();
		StoreScript = GameObject.Find("Main Camera").GetComponent<storeScript>();
		lineRenderer = GetComponent<LineRenderer>();


		long temp = Convert.ToInt64(PlayerPrefs.GetString("bonustime", DateTime.Now.ToBinary().ToString()));
		newDate = DateTime.FromBinary(temp);

		GetCostFromDatabase();


	   Dictionary<string, string> timeDict = new Dictionary<string, string>();
		timeDict.Add("currentFlightHours", PlayerPrefs.GetFloat("time", 0).ToString());
		timeDict.Add("currentMoney", PlayerPrefs.GetInt("money", 0).ToString());
		timeDict.Add("maxTierUnlocked", PlayerPrefs.GetInt("tier", 1).ToString());
		timeDict.Add("currentActiveMissions", PlayerPrefs.GetInt("activeMissions", 1).ToString());
		timeDict.Add("totalRealMoneySpent", PlayerPrefs.GetInt("moneySpent", 0).ToString());
		timeDict.Add("sessionNum", PlayerPrefs.GetInt("session", 0).ToString());
		AnalyticsManager.LogEvent("mapScreen", timeDict);

	}
	void GetCostFromDatabase()
	{
		for (int i = 0; i < CostArray.Length; i++)
		{
			CostArray[i].cost = DataBaseXML.instane.structToUse[i].flyCost;
		}
	}

	public void NoMoneyToFly()
	{
		NoMoneyPanel.gameObject.SetActive(false);
		storeScript.instance.StoreButton();
	}
	public void flyButyonAnim()
	{

		FlyButtonTween.rectTransform.DOScale(new Vector3(0.81f, 0.81f, 1f), 0.1f).OnComplete(() =>
		{

			FlyButtonTween.rectTransform.DOScale(new Vector3(0.749345401f, 0.749345401f, 1f), 0.1f);

		});
	}
	public void DrawLine()
	{
	}
	public void onClickDown()
	{
		AudioSource.PlayClipAtPoint(clickDown, transform.position);

	}
	public void moneyBut()
	{
		GameObject.Find("_VM").GetComponent<RewardVideoManager>().ShowIntersAD();
	}

	public void Energybars()
	{
		if (PlayerPrefs.GetInt("energy", 0) >= 1)
		{
			energy1.SetActive(true);
		}
		if (PlayerPrefs.GetInt("energy", 0) >= 2)
		{
			energy2.SetActive(true);
		}

		if (PlayerPrefs.GetInt("energy", 0) >= 3)
		{

			energy3.SetActive(true);
		}

		if (PlayerPrefs.GetInt("energy", 0) >= 4)
		{

			energy4.SetActive(true);
		}

		if (PlayerPrefs.GetInt("energy", 0) >= 5)
		{

			energy5.SetActive(true);
		}

		if (PlayerPrefs.GetInt("energy", 0) == 6)
		{
			energy6.SetActive(true);
		}
	}

	public void PinReady()
	{
		usa = GameObject.Find("ny").GetComponent<usaTouch>();
		france = GameObject.Find("paris").GetComponent<franceTouch>();
		japan = GameObject.Find("tokyo").GetComponent<japanTouch>();
		china = GameObject.Find("china").GetComponent<chinaTouch>();

		israel = GameObject.Find("israel").GetComponent<israelTouch>();
		dubai = GameObject.Find("dubai").GetComponent<dubaiTouch>();
		russia = GameObject.Find("russia").GetComponent<russiaTouch>();
		brazil = GameObject.Find("rio").GetComponent<brazilTouch>();
	}


	public void homeButton()
	{
		AudioSource.PlayClipAtPoint(click, transform.position);
		Application.LoadLevel("mainMenu");
	}

	public void routebutton()
	{
		if (loading)
			return;
		routeOpen = true;
		AudioSource.PlayClipAtPoint(click, transform.position);
		loading = true;
		windowOpen = true;
		can.SetActive(false);
		routebutton();
		routeScipt.InitRoute();
		Dictionary<string, string> timeDict = new Dictionary<string, string>();
		timeDict.Add("currentFlightHours", PlayerPrefs.GetFloat("time", 0).ToString());
		timeDict.Add("currentMoney", PlayerPrefs.GetInt("money", 0).ToString());
		timeDict.Add("maxTierUnlocked", PlayerPrefs.GetInt("tier", 1).ToString());
		timeDict.Add("currentActiveMissions", PlayerPrefs.GetInt("activeMissions", 1).ToString());
		timeDict.Add("totalRealMoneySpent", PlayerPrefs.GetInt("moneySpent", 0).ToString());
		timeDict.Add("sessionNum", PlayerPrefs.GetInt("session", 0).ToString());
		AnalyticsManager.LogEvent("routesScreen", timeDict);

	}

	public void okbutton()
	{
		routeOpen = false;
		ObjOpen = false;
		AudioSource.PlayClipAtPoint(click, transform.position);
		windowOpen = false;
		can.SetActive(true);
		routecan.SetActive(false);
		Objcan.SetActive(false);
		loading = false;
		if (routeScipt.buttonChange != null)
		{
			routeScipt.buttonChange.GetComponent<Image>().color = Color.white;
			routeScipt.buttonChange = null;
		}
	}

	public void skinsButton()
	{
		SkinOpen = true;
		AudioSource.PlayClipAtPoint(click, transform.position);
		Skincan.SetActive(true);
		can.SetActive(false);

		Dictionary<string, string> timeDict = new Dictionary<string, string>();
		timeDict.Add("currentFlightHours", PlayerPrefs.GetFloat("time", 0).ToString());
		timeDict.Add("currentMoney", PlayerPrefs.GetInt("money", 0).ToString());
		timeDict.Add("maxTierUnlocked", PlayerPrefs.GetInt("tier", 1).ToString());
		timeDict.Add("currentActiveMissions", PlayerPrefs.GetInt("activeMissions", 1).ToString());
		timeDict.Add("totalRealMoneySpent", PlayerPrefs.GetInt("moneySpent", 0).ToString());
		timeDict.Add("sessionNum", PlayerPrefs.GetInt("session", 0).ToString());
		AnalyticsManager.LogEvent("skinsScreen", timeDict);
	}

	public void objButton()
	{
		ObjOpen = true;
		AudioSource.PlayClipAtPoint(click, transform.position);
		Objcan.SetActive(true);
		can.SetActive(false);
		Dictionary<string, string> timeDict = new Dictionary<string, string>();
		timeDict.Add("currentFlightHours", PlayerPrefs.GetFloat("time", 0).ToString());
		timeDict.Add("currentMoney", PlayerPrefs.GetInt("money", 0).ToString());
		timeDict.Add("maxTierUnlocked", PlayerPrefs.GetInt("tier", 1).ToString());
		timeDict.Add("currentActiveMissions", PlayerPrefs.GetInt("activeMissions", 1).ToString());
		timeDict.Add("totalRealMoneySpent", PlayerPrefs.GetInt("moneySpent", 0).ToString());
		timeDict.Add("sessionNum", PlayerPrefs.GetInt("session", 0).ToString());
		AnalyticsManager.LogEvent("objectivesScreen", timeDict);
	}

	public void colorButton()
	{
		AudioSource.PlayClipAtPoint(click, transform.position);
		Application.LoadLevel("colors");
	}

	public void FlyButton()
	{
		if (pressCount == 2)
		{

			int pushCost = ChargeForFlight();

			if (pushCost > PlayerPrefs.GetInt("money", 0))
			{
				ClearButton();
				NoMoneyPanel.gameObject.SetActive(true);
				return;
			}


			if (PlayerPrefs.GetInt(city1 + city2, 0) == 1 || PlayerPrefs.GetInt(city2 + city1, 0) == 1)
			{
				PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money", 0) - pushCost);
				pilotdestination.SetActive(false);
				pilotGoodLuck.SetActive(true);
				loading = true;
				AudioSource.PlayClipAtPoint(gling, transform.position);
				AudioSource.PlayClipAtPoint(FlySound, transform.position);
				Destroy(GameObject.Find("music"), 0);
				Dictionary<string, string> timeDict = new Dictionary<string, string>();
				timeDict.Add("currentFlightHours", PlayerPrefs.GetFloat("time", 0).ToString());
				timeDict.Add("currentMoney", PlayerPrefs.GetInt("money", 0).ToString());
				timeDict.Add("maxTierUnlocked", PlayerPrefs.GetInt("tier", 1).ToString());
				timeDict.Add("currentActiveMissions", PlayerPrefs.GetInt("activeMissions", 1).ToString());
				timeDict.Add("totalRealMoneySpent", PlayerPrefs.GetInt("moneySpent", 0).ToString());
				timeDict.Add("sessionNum", PlayerPrefs.GetInt("session", 0).ToString());
				timeDict.Add("flightPrice", pushCost.ToString());
				if (city1 + city2 == "chinajapan" || city1 + city2 == "japanchina")
				{
					if(PlayerPrefs.GetInt("firstflightpress", 0) < 1)
					{
						PlayerPrefs.SetInt("firstflightpress", 1);
						Dictionary<string, string> tutorialDict = new Dictionary<string, string>();
						tutorialDict.Add("tutorialStep", "30");
						AnalyticsManager.LogEvent("tutorial", tutorialDict);
					}
					timeDict.Add("route", "china - japan");
					timeDict.Add("tier", "Tier1");
					AnalyticsManager.LogEvent("flightStarted", timeDict);
					PlayerPrefs.SetInt("continueprice", DataBaseXML.instane.structToUse[0].continueCost);
					PlayerPrefs.SetInt("minmoney", DataBaseXML.instane.structToUse[0].flyCost / 10 + 5);
					PlayerPrefs.SetFloat("divide", 4f);
					PlayerPrefs.SetFloat("finalhight", 0.36f);
					PlayerPrefs.SetFloat("gearsmoke", 1f);
					PlayerPrefs.SetFloat("minspeed", 550f);
					PlayerPrefs.SetFloat("maxspeed", 1260f);
					PlayerPrefs.SetInt("passnum", 40);
					PlayerPrefs.SetFloat("readytodec", 3000f);
					PlayerPrefs.SetFloat("radio1start", 700f);
					PlayerPrefs.SetFloat("radio1end", 1000f);
					PlayerPrefs.SetFloat("radio2start", 3000f);
					PlayerPrefs.SetFloat("radio2end", 3300f);
					PlayerPrefs.SetInt("sickAfterRadio", 15);
					PlayerPrefs.SetInt("great", 30);
					PlayerPrefs.SetInt("ok", 15);
					PlayerPrefs.SetFloat("flightTime", 2.5f);
					PlayerPrefs.SetFloat("moneyMulti", DataBaseXML.instane.structToUse[0].multiplier);
					PlayerPrefs.SetFloat("foodStart", 1600f);
					PlayerPrefs.SetFloat("foodend", 2000f);
					PlayerPrefs.SetInt("sicknum", 1);
					PlayerPrefs.SetFloat("startrunway", 3730f);
					PlayerPrefs.SetFloat("endrunway", 4269.975f);
					PlayerPrefs.SetInt("turbnum", 0);
					PlayerPrefs.SetFloat("turb1start", 0f);
					PlayerPrefs.SetFloat("turb1end", 0f);
					PlayerPrefs.SetFloat("turb2start", 0f);
					PlayerPrefs.SetFloat("turb2end", 0f);
					PlayerPrefs.SetFloat("turb3start", 0f);
					PlayerPrefs.SetFloat("turb3end", 0f);
					PlayerPrefs.SetFloat("turb4start", 0f);
					PlayerPrefs.SetFloat("turb4end", 0f);
					PlayerPrefs.SetFloat("speed", 2000f);
					PlayerPrefs.SetFloat("fueldis", 2120f);
					PlayerPrefs.SetFloat("soundpitch", 2f / 300f);
					PlayerPrefs.SetInt("speedadd", 5);
					PlayerPrefs.SetFloat("speedmove", 10f);
					PlayerPrefs.SetFloat("backstartmove", 3350f);
					PlayerPrefs.SetFloat("backgroundlim", 8.3f);
					PlayerPrefs.SetFloat("foregroundlim", 8.3f);
					PlayerPrefs.SetFloat("citymove", 21.5f);
					PlayerPrefs.SetString("whatlevel", (city1 + " - " + city2));
					PlayerPrefs.SetString("nameForStars", "chinajapan");
					LoadingManager.instance.StartLoad(city1 + " - " + city2);
				}
				if (city1 + city2 == "israeldubai" || city1 + city2 == "dubaiisrael")
				{
					if (PlayerPrefs.GetInt("firstflightpress", 0) < 2)
					{
						PlayerPrefs.SetInt("firstflightpress", 2);
						Dictionary<string, string> tutorialDict = new Dictionary<string, string>();
						tutorialDict.Add("tutorialStep", "39");
						AnalyticsManager.LogEvent("tutorial", tutorialDict);
					}
					timeDict.Add("route", "israel - dubai");
					timeDict.Add("tier", "Tier1");
					AnalyticsManager.LogEvent("flightStarted", timeDict);
					PlayerPrefs.SetInt("continueprice", DataBaseXML.instane.structToUse[1].continueCost);
					PlayerPrefs.SetInt("minmoney", DataBaseXML.instane.structToUse[1].flyCost / 10 + 10);
					PlayerPrefs.SetFloat("divide", 4f);
					PlayerPrefs.SetFloat("finalhight", 0.36f);
					PlayerPrefs.SetFloat("gearsmoke", 1f);
					PlayerPrefs.SetFloat("minspeed", 550f);
					PlayerPrefs.SetFloat("maxspeed", 1260f);
					PlayerPrefs.SetInt("passnum", 40);
					PlayerPrefs.SetFloat("readytodec", 4523f);
					PlayerPrefs.SetFloat("radio1start", 700f);
					PlayerPrefs.SetFloat("radio1end", 1000f);
					PlayerPrefs.SetFloat("radio2start", 4523f);
					PlayerPrefs.SetFloat("radio2end", 4823f);
					PlayerPrefs.SetInt("sickAfterRadio", 15);
					PlayerPrefs.SetInt("great", 30);
					PlayerPrefs.SetInt("ok", 15);
					PlayerPrefs.SetFloat("flightTime", 3.7f);
					PlayerPrefs.SetFloat("moneyMulti", DataBaseXML.instane.structToUse[1].multiplier);
					PlayerPrefs.SetFloat("foodStart", 2500f);
					PlayerPrefs.SetFloat("foodend", 3000f);
					PlayerPrefs.SetInt("sicknum", 1);
					PlayerPrefs.SetFloat("startrunway", 5223f);
					PlayerPrefs.SetFloat("endrunway", 5763f);
					PlayerPrefs.SetInt("turbnum", 1);
					PlayerPrefs.SetFloat("turb1start", 1200f);
					PlayerPrefs.SetFloat("turb1end", 1800f);
					PlayerPrefs.SetFloat("turb2start", 0f);
					PlayerPrefs.SetFloat("turb2end", 0f);
					PlayerPrefs.SetFloat("turb3start", 0f);
					PlayerPrefs.SetFloat("turb3end", 0f);
					PlayerPrefs.SetFloat("turb4start", 0f);
					PlayerPrefs.SetFloat("turb4end", 0f);
					PlayerPrefs.SetFloat("speed", 2000f);
					PlayerPrefs.SetFloat("fueldis", 2900f);
					PlayerPrefs.SetFloat("soundpitch", 2f / 300f);
					PlayerPrefs.SetInt("speedadd", 5);
					PlayerPrefs.SetFloat("speedmove", 10f);
					PlayerPrefs.SetFloat("backstartmove", 4723f);
					PlayerPrefs.SetFloat("backgroundlim", 8.3f);
					PlayerPrefs.SetFloat("foregroundlim", 8.3f);
					PlayerPrefs.SetFloat("citymove", 21.5f);
					PlayerPrefs.SetString("whatlevel", (city1 + " - " + city2));
					PlayerPrefs.SetString("nameForStars", "israeldubai");
					LoadingManager.instance.StartLoad(city1 + " - " + city2);
				}
				if (city1 + city2 == "francerussia" || city1 + city2 == "russiafrance")
				{
					timeDict.Add("route", " russia - france");
					timeDict.Add("tier", "Tier1");
					AnalyticsManager.LogEvent("flightStarted", timeDict);
					PlayerPrefs.SetInt("continueprice", DataBaseXML.instane.structToUse[2].continueCost);
					PlayerPrefs.SetInt("minmoney", DataBaseXML.instane.structToUse[2].flyCost / 10);
					PlayerPrefs.SetFloat("divide", 3f);
					PlayerPrefs.SetFloat("finalhight", 0.36f);
					PlayerPrefs.SetFloat("gearsmoke", 1f);
					PlayerPrefs.SetFloat("minspeed", 550f);
					PlayerPrefs.SetFloat("maxspeed", 1260f);
					PlayerPrefs.SetInt("passnum", 40);
					PlayerPrefs.SetFloat("readytodec", 3950f);
					PlayerPrefs.SetFloat("radio1start", 700f);
					PlayerPrefs.SetFloat("radio1end", 1000f);
					PlayerPrefs.SetFloat("radio2start", 3950f);
					PlayerPrefs.SetFloat("radio2end", 4250f);
					PlayerPrefs.SetInt("sickAfterRadio", 15);
					PlayerPrefs.SetInt("great", 30);
					PlayerPrefs.SetInt("ok", 15);
					PlayerPrefs.SetFloat("flightTime", 3.2f);
					PlayerPrefs.SetFloat("moneyMulti", DataBaseXML.instane.structToUse[2].multiplier);
					PlayerPrefs.SetFloat("foodStart", 2000f);
					PlayerPrefs.SetFloat("foodend", 2500f);
					PlayerPrefs.SetInt("sicknum", 1);
					PlayerPrefs.SetFloat("startrunway", 4650f);
					PlayerPrefs.SetFloat("endrunway", 5189.98f);
					PlayerPrefs.SetInt("turbnum", 1);
					PlayerPrefs.SetFloat("turb1start", 2600f);
					PlayerPrefs.SetFloat("turb1end", 3300f);
					PlayerPrefs.SetFloat("turb2start", 0f);
					PlayerPrefs.SetFloat("turb2end", 0f);
					PlayerPrefs.SetFloat("turb3start", 0f);
					PlayerPrefs.SetFloat("turb3end", 0f);
					PlayerPrefs.SetFloat("turb4start", 0f);
					PlayerPrefs.SetFloat("turb4end", 0f);
					PlayerPrefs.SetFloat("speed", 2000f);
					PlayerPrefs.SetFloat("fueldis", 2650f);
					PlayerPrefs.SetFloat("soundpitch", 2f / 300f);
					PlayerPrefs.SetInt("speedadd", 5);
					PlayerPrefs.SetFloat("speedmove", 10f);
					PlayerPrefs.SetFloat("backstartmove", 4250f);
					PlayerPrefs.SetFloat("backgroundlim", 8.3f);
					PlayerPrefs.SetFloat("foregroundlim", 8.3f);
					PlayerPrefs.SetFloat("citymove", 21.5f);
					PlayerPrefs.SetString("whatlevel", (city1 + " - " + city2));
					PlayerPrefs.SetString("nameForStars", "francerussia");
					LoadingManager.instance.StartLoad(city1 + " - " + city2);
				}
				if (city1 + city2 == "israelrussia" || city1 + city2 == "russiaisrael")
				{
                    timeDict.Add("route", "russia - israel");
                    timeDict.Add("tier", "Tier2");
                    AnalyticsManager.LogEvent("flightStarted", timeDict);
					PlayerPrefs.SetInt("continueprice", DataBaseXML.instane.structToUse[3].continueCost);
					PlayerPrefs.SetInt("minmoney", DataBaseXML.instane.structToUse[3].flyCost / 10);
					PlayerPrefs.SetFloat("divide", 4f);
					PlayerPrefs.SetFloat("finalhight", 0.39f);
					PlayerPrefs.SetFloat("gearsmoke", 2.5f);
					PlayerPrefs.SetFloat("minspeed", 695);
					PlayerPrefs.SetFloat("maxspeed", 1580);
					PlayerPrefs.SetInt("passnum", 200);
					PlayerPrefs.SetFloat("readytodec", 5288f);
					PlayerPrefs.SetFloat("radio1start", 1000f);
					PlayerPrefs.SetFloat("radio1end", 1500f);
					PlayerPrefs.SetFloat("radio2start", 5288f);
					PlayerPrefs.SetFloat("radio2end", 5788f);
					PlayerPrefs.SetInt("sickAfterRadio", 30);
					PlayerPrefs.SetInt("great", 125);
					PlayerPrefs.SetInt("ok", 50);
					PlayerPrefs.SetFloat("flightTime", 3.5f);
					PlayerPrefs.SetFloat("moneyMulti", DataBaseXML.instane.structToUse[3].multiplier);
					PlayerPrefs.SetFloat("foodStart", 2500f);
					PlayerPrefs.SetFloat("foodend", 3000f);
					PlayerPrefs.SetInt("sicknum", 4);
					PlayerPrefs.SetFloat("startrunway", 6488f);
					PlayerPrefs.SetFloat("endrunway", 7028f);
					PlayerPrefs.SetInt("turbnum", 2);
					PlayerPrefs.SetFloat("turb1start", 1500f);
					PlayerPrefs.SetFloat("turb1end", 2000f);
					PlayerPrefs.SetFloat("turb2start", 3100f);
					PlayerPrefs.SetFloat("turb2end", 4500f);
					PlayerPrefs.SetFloat("turb3start", 0f);
					PlayerPrefs.SetFloat("turb3end", 0f);
					PlayerPrefs.SetFloat("turb4start", 0f);
					PlayerPrefs.SetFloat("turb4end", 0f);
					PlayerPrefs.SetFloat("speed", 2500f);
					PlayerPrefs.SetFloat("fueldis", 3515f);
					PlayerPrefs.SetFloat("soundpitch", 2f / 400f);
					PlayerPrefs.SetInt("speedadd", 5);
					PlayerPrefs.SetFloat("speedmove", 8f);
					PlayerPrefs.SetFloat("backstartmove", 6088f);
					PlayerPrefs.SetFloat("backgroundlim", 8.3f);
					PlayerPrefs.SetFloat("foregroundlim", 8.3f);
					PlayerPrefs.SetFloat("citymove", 23f);
					PlayerPrefs.SetString("whatlevel", (city1 + " - " + city2));
					PlayerPrefs.SetString("nameForStars", "israelrussia");
					LoadingManager.instance.StartLoad(city1 + " - " + city2);
				}
				if (city1 + city2 == "israelfrance" || city1 + city2 == "franceisrael")
				{
                    timeDict.Add("route", "france - israel");
                    timeDict.Add("tier", "Tier2");
                    AnalyticsManager.LogEvent("flightStarted", timeDict);
					PlayerPrefs.SetInt("continueprice", DataBaseXML.instane.structToUse[4].continueCost);
					PlayerPrefs.SetInt("minmoney", DataBaseXML.instane.structToUse[4].flyCost / 10);
					PlayerPrefs.SetFloat("divide", 3f);
					PlayerPrefs.SetFloat("finalhight", 0.39f);
					PlayerPrefs.SetFloat("gearsmoke", 2.5f);
					PlayerPrefs.SetFloat("minspeed", 695);
					PlayerPrefs.SetFloat("maxspeed", 1580);
					PlayerPrefs.SetInt("passnum", 200);
					PlayerPrefs.SetFloat("readytodec", 4868f);
					PlayerPrefs.SetFloat("radio1start", 1000f);
					PlayerPrefs.SetFloat("radio1end", 1500f);
					PlayerPrefs.SetFloat("radio2start", 4868f);
					PlayerPrefs.SetFloat("radio2end", 6068f);
					PlayerPrefs.SetInt("sickAfterRadio", 30);
					PlayerPrefs.SetInt("great", 125);
					PlayerPrefs.SetInt("ok", 50);
					PlayerPrefs.SetFloat("flightTime", 4.5f);
					PlayerPrefs.SetFloat("moneyMulti", DataBaseXML.instane.structToUse[4].multiplier);
					PlayerPrefs.SetFloat("foodStart", 2500f);
					PlayerPrefs.SetFloat("foodend", 3000f);
					PlayerPrefs.SetInt("sicknum", 4);
					PlayerPrefs.SetFloat("startrunway", 6068f);
					PlayerPrefs.SetFloat("endrunway", 6607.98f);
					PlayerPrefs.SetInt("turbnum", 2);
					PlayerPrefs.SetFloat("turb1start", 1500f);
					PlayerPrefs.SetFloat("turb1end", 2100f);
					PlayerPrefs.SetFloat("turb2start", 3100f);
					PlayerPrefs.SetFloat("turb2end", 4100f);
					PlayerPrefs.SetFloat("turb3start", 0f);
					PlayerPrefs.SetFloat("turb3end", 0f);
					PlayerPrefs.SetFloat("turb4start", 0f);
					PlayerPrefs.SetFloat("turb4end", 0f);
					PlayerPrefs.SetFloat("speed", 2500f);
					PlayerPrefs.SetFloat("fueldis", 3325f);
					PlayerPrefs.SetFloat("soundpitch", 2f / 400f);
					PlayerPrefs.SetInt("speedadd", 5);
					PlayerPrefs.SetFloat("speedmove", 8f);
					PlayerPrefs.SetFloat("backstartmove", 5739.7f);
					PlayerPrefs.SetFloat("backgroundlim", 8.3f);
					PlayerPrefs.SetFloat("foregroundlim", 8.3f);
					PlayerPrefs.SetFloat("citymove", 23f);
					PlayerPrefs.SetString("whatlevel", (city1 + " - " + city2));
					PlayerPrefs.SetString("nameForStars", "israelfrance");
					LoadingManager.instance.StartLoad(city1 + " - " + city2);
				}
				if (city1 + city2 == "russiadubai" || city1 + city2 == "dubairussia")
				{
                    timeDict.Add("route", "dubai - russia");
                    timeDict.Add("tier", "Tier2");
                    AnalyticsManager.LogEvent("flightStarted", timeDict);
					PlayerPrefs.SetInt("continueprice", DataBaseXML.instane.structToUse[5].continueCost);
					PlayerPrefs.SetInt("minmoney", DataBaseXML.instane.structToUse[5].flyCost / 10);
					PlayerPrefs.SetFloat("divide", 3f);
					PlayerPrefs.SetFloat("finalhight", 0.39f);
					PlayerPrefs.SetFloat("gearsmoke", 2.5f);
					PlayerPrefs.SetFloat("minspeed", 695);
					PlayerPrefs.SetFloat("maxspeed", 1580);
					PlayerPrefs.SetInt("passnum", 200);
					PlayerPrefs.SetFloat("readytodec", 5613f);
					PlayerPrefs.SetFloat("radio1start", 1000f);
					PlayerPrefs.SetFloat("radio1end", 1500f);
					PlayerPrefs.SetFloat("radio2start", 5613f);
					PlayerPrefs.SetFloat("radio2end", 6113f);
					PlayerPrefs.SetInt("sickAfterRadio", 30);
					PlayerPrefs.SetInt("great", 125);
					PlayerPrefs.SetInt("ok", 50);
					PlayerPrefs.SetFloat("flightTime", 5f);
					PlayerPrefs.SetFloat("moneyMulti", DataBaseXML.instane.structToUse[5].multiplier);
					PlayerPrefs.SetFloat("foodStart", 3000f);
					PlayerPrefs.SetFloat("foodend", 3500f);
					PlayerPrefs.SetInt("sicknum", 4);
					PlayerPrefs.SetFloat("startrunway", 6813f);
					PlayerPrefs.SetFloat("endrunway", 7353f);
					PlayerPrefs.SetInt("turbnum", 2);
					PlayerPrefs.SetFloat("turb1start", 1500f);
					PlayerPrefs.SetFloat("turb1end", 2700f);
					PlayerPrefs.SetFloat("turb2start", 3600f);
					PlayerPrefs.SetFloat("turb2end", 5000f);
					PlayerPrefs.SetFloat("turb3start", 0f);
					PlayerPrefs.SetFloat("turb3end", 0f);
					PlayerPrefs.SetFloat("turb4start", 0f);
					PlayerPrefs.SetFloat("turb4end", 0f);
					PlayerPrefs.SetFloat("speed", 2500f);
					PlayerPrefs.SetFloat("fueldis", 3726f);
					PlayerPrefs.SetFloat("soundpitch", 2f / 400f);
					PlayerPrefs.SetInt("speedadd", 5);
					PlayerPrefs.SetFloat("speedmove", 8f);
					PlayerPrefs.SetFloat("backstartmove", 6463f);
					PlayerPrefs.SetFloat("backgroundlim", 8.3f);
					PlayerPrefs.SetFloat("foregroundlim", 8.3f);
					PlayerPrefs.SetFloat("citymove", 23f);
					PlayerPrefs.SetString("whatlevel", (city1 + " - " + city2));
					PlayerPrefs.SetString("nameForStars", "russiadubai");
					LoadingManager.instance.StartLoad(city1 + " - " + city2);
				}
				if (city1 + city2 == "francedubai" || city1 + city2 == "dubaifrance")
				{
                    timeDict.Add("route", "dubai - france");
                    timeDict.Add("tier", "Tier2");
                    AnalyticsManager.LogEvent("flightStarted", timeDict);
					PlayerPrefs.SetInt("continueprice", DataBaseXML.instane.structToUse[6].continueCost);
					PlayerPrefs.SetInt("minmoney", DataBaseXML.instane.structToUse[6].flyCost / 10);
					PlayerPrefs.SetFloat("divide", 2.5f);
					PlayerPrefs.SetFloat("finalhight", 0.39f);
					PlayerPrefs.SetFloat("gearsmoke", 2.5f);
					PlayerPrefs.SetFloat("minspeed", 695);
					PlayerPrefs.SetFloat("maxspeed", 1580);
					PlayerPrefs.SetInt("passnum", 200);
					PlayerPrefs.SetFloat("readytodec", 6980f);
					PlayerPrefs.SetFloat("radio1start", 1000f);
					PlayerPrefs.SetFloat("radio1end", 1500f);
					PlayerPrefs.SetFloat("radio2start", 6980f);
					PlayerPrefs.SetFloat("radio2end", 7480f);
					PlayerPrefs.SetInt("sickAfterRadio", 30);
					PlayerPrefs.SetInt("great", 125);
					PlayerPrefs.SetInt("ok", 50);
					PlayerPrefs.SetFloat("flightTime", 7f);
					PlayerPrefs.SetFloat("moneyMulti", DataBaseXML.instane.structToUse[6].multiplier);
					PlayerPrefs.SetFloat("foodStart", 4500f);
					PlayerPrefs.SetFloat("foodend", 5000f);
					PlayerPrefs.SetInt("sicknum", 4);
					PlayerPrefs.SetFloat("startrunway", 8180f);
					PlayerPrefs.SetFloat("endrunway", 8719.98f);
					PlayerPrefs.SetInt("turbnum", 3);
					PlayerPrefs.SetFloat("turb1start", 1500f);
					PlayerPrefs.SetFloat("turb1end", 2700f);
					PlayerPrefs.SetFloat("turb2start", 3000f);
					PlayerPrefs.SetFloat("turb2end", 4000f);
					PlayerPrefs.SetFloat("turb3start", 5100f);
					PlayerPrefs.SetFloat("turb3end", 6400f);
					PlayerPrefs.SetFloat("turb4start", 0f);
					PlayerPrefs.SetFloat("turb4end", 0f);
					PlayerPrefs.SetFloat("speed", 2500f);
					PlayerPrefs.SetFloat("fueldis", 4400f);
					PlayerPrefs.SetFloat("soundpitch", 2f / 400f);
					PlayerPrefs.SetInt("speedadd", 5);
					PlayerPrefs.SetFloat("speedmove", 8f);
					PlayerPrefs.SetFloat("backstartmove", 7830f);
					PlayerPrefs.SetFloat("backgroundlim", 8.3f);
					PlayerPrefs.SetFloat("foregroundlim", 8.3f);
					PlayerPrefs.SetFloat("citymove", 23f);
					PlayerPrefs.SetString("whatlevel", (city1 + " - " + city2));
					PlayerPrefs.SetString("nameForStars", "francedubai");
					LoadingManager.instance.StartLoad(city1 + " - " + city2);
				}
				if (city1 + city2 == "russiachina" || city1 + city2 == "chinarussia")
				{
                    timeDict.Add("route", "china - russia");
                    timeDict.Add("tier", "Tier2");
                    AnalyticsManager.LogEvent("flightStarted", timeDict);
					PlayerPrefs.SetInt("continueprice", DataBaseXML.instane.structToUse[7].continueCost);
					PlayerPrefs.SetInt("minmoney", DataBaseXML.instane.structToUse[7].flyCost / 10);
					PlayerPrefs.SetFloat("divide", 2.5f);
					PlayerPrefs.SetFloat("finalhight", 0.39f);
					PlayerPrefs.SetFloat("gearsmoke", 2.5f);
					PlayerPrefs.SetFloat("minspeed", 695);
					PlayerPrefs.SetFloat("maxspeed", 1580);
					PlayerPrefs.SetInt("passnum", 200);
					PlayerPrefs.SetFloat("readytodec", 7865f);
					PlayerPrefs.SetFloat("radio1start", 1000f);
					PlayerPrefs.SetFloat("radio1end", 1500f);
					PlayerPrefs.SetFloat("radio2start", 7865f);
					PlayerPrefs.SetFloat("radio2end", 8365f);
					PlayerPrefs.SetInt("sickAfterRadio", 30);
					PlayerPrefs.SetInt("great", 125);
					PlayerPrefs.SetInt("ok", 50);
					PlayerPrefs.SetFloat("flightTime", 7.5f);
					PlayerPrefs.SetFloat("moneyMulti", DataBaseXML.instane.structToUse[7].multiplier);
					PlayerPrefs.SetFloat("foodStart", 4500f);
					PlayerPrefs.SetFloat("foodend", 5000f);
					PlayerPrefs.SetInt("sicknum", 4);
					PlayerPrefs.SetFloat("startrunway", 9063f);
					PlayerPrefs.SetFloat("endrunway", 9602.98f);
					PlayerPrefs.SetInt("turbnum", 3);
					PlayerPrefs.SetFloat("turb1start", 1500f);
					PlayerPrefs.SetFloat("turb1end", 2700f);
					PlayerPrefs.SetFloat("turb2start", 3000f);
					PlayerPrefs.SetFloat("turb2end", 4000f);
					PlayerPrefs.SetFloat("turb3start", 5100f);
					PlayerPrefs.SetFloat("turb3end", 7200f);
					PlayerPrefs.SetFloat("turb4start", 0f);
					PlayerPrefs.SetFloat("turb4end", 0f);
					PlayerPrefs.SetFloat("speed", 2500f);
					PlayerPrefs.SetFloat("fueldis", 4825f);
					PlayerPrefs.SetFloat("soundpitch", 2f / 400f);
					PlayerPrefs.SetInt("speedadd", 5);
					PlayerPrefs.SetFloat("speedmove", 8f);
					PlayerPrefs.SetFloat("backstartmove", 8713f);
					PlayerPrefs.SetFloat("backgroundlim", 8.3f);
					PlayerPrefs.SetFloat("foregroundlim", 8.3f);
					PlayerPrefs.SetFloat("citymove", 23f);
					PlayerPrefs.SetString("whatlevel", (city1 + " - " + city2));
					PlayerPrefs.SetString("nameForStars", "russiachina");
					LoadingManager.instance.StartLoad(city1 + " - " + city2);
				}
				if (city1 + city2 == "brazilusa" || city1 + city2 == "usabrazil")
				{
                    timeDict.Add("route", "usa - brazil");
                    timeDict.Add("tier", "Tier2");
                    AnalyticsManager.LogEvent("flightStarted", timeDict);
					PlayerPrefs.SetInt("continueprice", DataBaseXML.instane.structToUse[8].continueCost);
					PlayerPrefs.SetInt("minmoney", DataBaseXML.instane.structToUse[8].flyCost / 10);
					PlayerPrefs.SetFloat("divide", 2.5f);
					PlayerPrefs.SetFloat("finalhight", 0.39f);
					PlayerPrefs.SetFloat("gearsmoke", 2.5f);
					PlayerPrefs.SetFloat("minspeed", 695);
					PlayerPrefs.SetFloat("maxspeed", 1580);
					PlayerPrefs.SetInt("passnum", 200);
					PlayerPrefs.SetFloat("readytodec", 8065f);
					PlayerPrefs.SetFloat("radio1start", 1000f);
					PlayerPrefs.SetFloat("radio1end", 1500f);
					PlayerPrefs.SetFloat("radio2start", 8065f);
					PlayerPrefs.SetFloat("radio2end", 8565f);
					PlayerPrefs.SetInt("sickAfterRadio", 30);
					PlayerPrefs.SetInt("great", 125);
					PlayerPrefs.SetInt("ok", 50);
					PlayerPrefs.SetFloat("flightTime", 7.9f);
					PlayerPrefs.SetFloat("moneyMulti", DataBaseXML.instane.structToUse[8].multiplier);
					PlayerPrefs.SetFloat("foodStart", 4500f);
					PlayerPrefs.SetFloat("foodend", 5000f);
					PlayerPrefs.SetInt("sicknum", 4);
					PlayerPrefs.SetFloat("startrunway", 9265f);
					PlayerPrefs.SetFloat("endrunway", 9804.98f);
					PlayerPrefs.SetInt("turbnum", 3);
					PlayerPrefs.SetFloat("turb1start", 1500f);
					PlayerPrefs.SetFloat("turb1end", 2700f);
					PlayerPrefs.SetFloat("turb2start", 3000f);
					PlayerPrefs.SetFloat("turb2end", 4000f);
					PlayerPrefs.SetFloat("turb3start", 5100f);
					PlayerPrefs.SetFloat("turb3end", 7500f);
					PlayerPrefs.SetFloat("turb4start", 0f);
					PlayerPrefs.SetFloat("turb4end", 0f);
					PlayerPrefs.SetFloat("speed", 2500f);
					PlayerPrefs.SetFloat("fueldis", 4925f);
					PlayerPrefs.SetFloat("soundpitch", 2f / 400f);
					PlayerPrefs.SetInt("speedadd", 5);
					PlayerPrefs.SetFloat("speedmove", 8f);
					PlayerPrefs.SetFloat("backstartmove", 8915f);
					PlayerPrefs.SetFloat("backgroundlim", 8.1f);
					PlayerPrefs.SetFloat("foregroundlim", 8.3f);
					PlayerPrefs.SetFloat("citymove", 23f);
					PlayerPrefs.SetString("whatlevel", (city1 + " - " + city2));
					PlayerPrefs.SetString("nameForStars", "brazilusa");
					LoadingManager.instance.StartLoad(city1 + " - " + city2);
				}
				if (city1 + city2 == "israelchina" || city1 + city2 == "chinaisrael")
				{
                    timeDict.Add("route", "israel - china");
                    timeDict.Add("tier", "Tier3");
                    AnalyticsManager.LogEvent("flightStarted", timeDict);
					PlayerPrefs.SetInt("continueprice", DataBaseXML.instane.structToUse[9].continueCost);
					PlayerPrefs.SetInt("minmoney", DataBaseXML.instane.structToUse[9].flyCost / 10);
					PlayerPrefs.SetFloat("divide", 4f);
					PlayerPrefs.SetFloat("finalhight", 0.39f);
					PlayerPrefs.SetFloat("gearsmoke", 2.5f);
					PlayerPrefs.SetFloat("minspeed", 825);
					PlayerPrefs.SetFloat("maxspeed", 1900);
					PlayerPrefs.SetInt("passnum", 350);
					PlayerPrefs.SetFloat("readytodec", 13400f);
					PlayerPrefs.SetFloat("radio1start", 1000f);
					PlayerPrefs.SetFloat("radio1end", 1500f);
					PlayerPrefs.SetFloat("radio2start", 13400f);
					PlayerPrefs.SetFloat("radio2end", 15000f);
					PlayerPrefs.SetInt("sickAfterRadio", 50);
					PlayerPrefs.SetInt("great", 300);
					PlayerPrefs.SetInt("ok", 100);
					PlayerPrefs.SetFloat("flightTime", 9.3f);
					PlayerPrefs.SetFloat("moneyMulti", DataBaseXML.instane.structToUse[9].multiplier);
					PlayerPrefs.SetFloat("foodStart", 7600f);
					PlayerPrefs.SetFloat("foodend", 8400f);
					PlayerPrefs.SetInt("sicknum", 5);
					PlayerPrefs.SetFloat("startrunway", 15201f);
					PlayerPrefs.SetFloat("endrunway", 15741f);
					PlayerPrefs.SetInt("turbnum", 3);
					PlayerPrefs.SetFloat("turb1start", 2500f);
					PlayerPrefs.SetFloat("turb1end", 3500f);
					PlayerPrefs.SetFloat("turb2start", 5000f);
					PlayerPrefs.SetFloat("turb2end", 6000f);
					PlayerPrefs.SetFloat("turb3start", 9000f);
					PlayerPrefs.SetFloat("turb3end", 12000f);
					PlayerPrefs.SetFloat("turb4start", 0f);
					PlayerPrefs.SetFloat("turb4end", 0f);
					PlayerPrefs.SetFloat("speed", 3000f);
					PlayerPrefs.SetFloat("fueldis", 7900f);
					PlayerPrefs.SetFloat("soundpitch", 0.004f);
					PlayerPrefs.SetInt("speedadd", 5);
					PlayerPrefs.SetFloat("speedmove", 5f);
					PlayerPrefs.SetFloat("backstartmove", 14700f);
					PlayerPrefs.SetFloat("backgroundlim", 8.3f);
					PlayerPrefs.SetFloat("foregroundlim", 8.3f);
					PlayerPrefs.SetFloat("citymove", 26f);
					PlayerPrefs.SetString("whatlevel", (city1 + " - " + city2));
					PlayerPrefs.SetString("nameForStars", "israelchina");
					LoadingManager.instance.StartLoad(city1 + " - " + city2);
				}
				if (city1 + city2 == "usafrance" || city1 + city2 == "franceusa")
				{
                    timeDict.Add("route", "france - usa");
                    timeDict.Add("tier", "Tier3");
                    AnalyticsManager.LogEvent("flightStarted", timeDict);
					PlayerPrefs.SetInt("continueprice", DataBaseXML.instane.structToUse[10].continueCost);
					PlayerPrefs.SetInt("minmoney", DataBaseXML.instane.structToUse[10].flyCost / 10);
					PlayerPrefs.SetFloat("divide", 4f);
					PlayerPrefs.SetFloat("finalhight", 0.39f);
					PlayerPrefs.SetFloat("gearsmoke", 2.5f);
					PlayerPrefs.SetFloat("minspeed", 825);
					PlayerPrefs.SetFloat("maxspeed", 1900);
					PlayerPrefs.SetInt("passnum", 350);
					PlayerPrefs.SetFloat("readytodec", 7000f);
					PlayerPrefs.SetFloat("radio1start", 1000f);
					PlayerPrefs.SetFloat("radio1end", 1500f);
					PlayerPrefs.SetFloat("radio2start", 7000f);
					PlayerPrefs.SetFloat("radio2end", 7500f);
					PlayerPrefs.SetInt("sickAfterRadio", 50);
					PlayerPrefs.SetInt("great", 300);
					PlayerPrefs.SetInt("ok", 100);
					PlayerPrefs.SetFloat("flightTime", 7.2f);
					PlayerPrefs.SetFloat("moneyMulti", DataBaseXML.instane.structToUse[10].multiplier);
					PlayerPrefs.SetFloat("foodStart", 4300f);
					PlayerPrefs.SetFloat("foodend", 4900f);
					PlayerPrefs.SetInt("sicknum", 5);
					PlayerPrefs.SetFloat("startrunway", 8847.44f);
					PlayerPrefs.SetFloat("endrunway", 9387.413f);
					PlayerPrefs.SetInt("turbnum", 2);
					PlayerPrefs.SetFloat("turb1start", 2500f);
					PlayerPrefs.SetFloat("turb1end", 3500f);
					PlayerPrefs.SetFloat("turb2start", 5000f);
					PlayerPrefs.SetFloat("turb2end", 6000f);
					PlayerPrefs.SetFloat("turb3start", 0f);
					PlayerPrefs.SetFloat("turb3end", 0f);
					PlayerPrefs.SetFloat("turb4start", 0f);
					PlayerPrefs.SetFloat("turb4end", 0f);
					PlayerPrefs.SetFloat("speed", 3000f);
					PlayerPrefs.SetFloat("fueldis", 4725f);
					PlayerPrefs.SetFloat("soundpitch", 0.004f);
					PlayerPrefs.SetInt("speedadd", 5);
					PlayerPrefs.SetFloat("speedmove", 5f);
					PlayerPrefs.SetFloat("backstartmove", 8337f);
					PlayerPrefs.SetFloat("backgroundlim", 8.3f);
					PlayerPrefs.SetFloat("foregroundlim", 8.3f);
					PlayerPrefs.SetFloat("citymove", 26f);
					PlayerPrefs.SetString("whatlevel", (city1 + " - " + city2));
					PlayerPrefs.SetString("nameForStars", "franceusa");
					LoadingManager.instance.StartLoad(city1 + " - " + city2);
				}
				if (city1 + city2 == "dubaichina" || city1 + city2 == "chinadubai")
				{
                    timeDict.Add("route", "china - dubai");
                    timeDict.Add("tier", "Tier3");
                    AnalyticsManager.LogEvent("flightStarted", timeDict);
					PlayerPrefs.SetInt("continueprice", DataBaseXML.instane.structToUse[11].continueCost);
					PlayerPrefs.SetInt("minmoney", DataBaseXML.instane.structToUse[11].flyCost / 10);
					PlayerPrefs.SetFloat("divide", 3f);
					PlayerPrefs.SetFloat("finalhight", 0.39f);
					PlayerPrefs.SetFloat("gearsmoke", 2.5f);
					PlayerPrefs.SetFloat("minspeed", 825);
					PlayerPrefs.SetFloat("maxspeed", 1900);
					PlayerPrefs.SetInt("passnum", 350);
					PlayerPrefs.SetFloat("readytodec", 10210f);
					PlayerPrefs.SetFloat("radio1start", 1000f);
					PlayerPrefs.SetFloat("radio1end", 1500f);
					PlayerPrefs.SetFloat("radio2start", 10210f);
					PlayerPrefs.SetFloat("radio2end", 11800f);
					PlayerPrefs.SetInt("sickAfterRadio", 50);
					PlayerPrefs.SetInt("great", 300);
					PlayerPrefs.SetInt("ok", 100);
					PlayerPrefs.SetFloat("flightTime", 8.5f);
					PlayerPrefs.SetFloat("moneyMulti", DataBaseXML.instane.structToUse[11].multiplier);
					PlayerPrefs.SetFloat("foodStart", 6000f);
					PlayerPrefs.SetFloat("foodend", 6800f);
					PlayerPrefs.SetInt("sicknum", 5);
					PlayerPrefs.SetFloat("startrunway", 12010f);
					PlayerPrefs.SetFloat("endrunway", 12550f);
					PlayerPrefs.SetInt("turbnum", 3);
					PlayerPrefs.SetFloat("turb1start", 2000f);
					PlayerPrefs.SetFloat("turb1end", 3000f);
					PlayerPrefs.SetFloat("turb2start", 4000f);
					PlayerPrefs.SetFloat("turb2end", 4800f);
					PlayerPrefs.SetFloat("turb3start", 7000f);
					PlayerPrefs.SetFloat("turb3end", 9800f);
					PlayerPrefs.SetFloat("turb4start", 0f);
					PlayerPrefs.SetFloat("turb4end", 0f);
					PlayerPrefs.SetFloat("speed", 3000f);
					PlayerPrefs.SetFloat("fueldis", 6300f);
					PlayerPrefs.SetFloat("soundpitch", 0.004f);
					PlayerPrefs.SetInt("speedadd", 5);
					PlayerPrefs.SetFloat("speedmove", 5f);
					PlayerPrefs.SetFloat("backstartmove", 11700f);
					PlayerPrefs.SetFloat("backgroundlim", 8.3f);
					PlayerPrefs.SetFloat("foregroundlim", 8.3f);
					PlayerPrefs.SetFloat("citymove", 26f);
					PlayerPrefs.SetString("whatlevel", (city1 + " - " + city2));
					PlayerPrefs.SetString("nameForStars", "dubaichina");
					LoadingManager.instance.StartLoad(city1 + " - " + city2);
				}
				if (city1 + city2 == "russiajapan" || city1 + city2 == "japanrussia")
				{
                    timeDict.Add("route", "russia - japan");
                    timeDict.Add("tier", "Tier3");
                    AnalyticsManager.LogEvent("flightStarted", timeDict);

					PlayerPrefs.SetInt("continueprice", DataBaseXML.instane.structToUse[12].continueCost);
					PlayerPrefs.SetInt("minmoney", DataBaseXML.instane.structToUse[12].flyCost / 10);
					PlayerPrefs.SetFloat("divide", 3f);
					PlayerPrefs.SetFloat("finalhight", 0.39f);
					PlayerPrefs.SetFloat("gearsmoke", 2.5f);
					PlayerPrefs.SetFloat("minspeed", 825);
					PlayerPrefs.SetFloat("maxspeed", 1900);
					PlayerPrefs.SetInt("passnum", 350);
					PlayerPrefs.SetFloat("readytodec", 11995f);
					PlayerPrefs.SetFloat("radio1start", 1000f);
					PlayerPrefs.SetFloat("radio1end", 1500f);
					PlayerPrefs.SetFloat("radio2start", 11995f);
					PlayerPrefs.SetFloat("radio2end", 13595f);
					PlayerPrefs.SetInt("sickAfterRadio", 50);
					PlayerPrefs.SetInt("great", 300);
					PlayerPrefs.SetInt("ok", 100);
					PlayerPrefs.SetFloat("flightTime", 9.7f);
					PlayerPrefs.SetFloat("moneyMulti", DataBaseXML.instane.structToUse[12].multiplier);
					PlayerPrefs.SetFloat("foodStart", 6850f);
					PlayerPrefs.SetFloat("foodend", 7650f);
					PlayerPrefs.SetInt("sicknum", 5);
					PlayerPrefs.SetFloat("startrunway", 13795f);
					PlayerPrefs.SetFloat("endrunway", 14335f);
					PlayerPrefs.SetInt("turbnum", 3);
					PlayerPrefs.SetFloat("turb1start", 2000f);
					PlayerPrefs.SetFloat("turb1end", 3000f);
					PlayerPrefs.SetFloat("turb2start", 4000f);
					PlayerPrefs.SetFloat("turb2end", 5800f);
					PlayerPrefs.SetFloat("turb3start", 8000f);
					PlayerPrefs.SetFloat("turb3end", 11000f);
					PlayerPrefs.SetFloat("turb4start", 0f);
					PlayerPrefs.SetFloat("turb4end", 0f);
					PlayerPrefs.SetFloat("speed", 3000f);
					PlayerPrefs.SetFloat("fueldis", 7200f);
					PlayerPrefs.SetFloat("soundpitch", 0.004f);
					PlayerPrefs.SetInt("speedadd", 5);
					PlayerPrefs.SetFloat("speedmove", 5f);
					PlayerPrefs.SetFloat("backstartmove", 13295f);
					PlayerPrefs.SetFloat("backgroundlim", 8.3f);
					PlayerPrefs.SetFloat("foregroundlim", 8.3f);
					PlayerPrefs.SetFloat("citymove", 26f);
					PlayerPrefs.SetString("whatlevel", (city1 + " - " + city2));
					PlayerPrefs.SetString("nameForStars", "russiajapan");
					LoadingManager.instance.StartLoad(city1 + " - " + city2);
				}
				if (city1 + city2 == "russiausa" || city1 + city2 == "usarussia")
				{
                    timeDict.Add("route", "usa - russia");
                    timeDict.Add("tier", "Tier3");
                    AnalyticsManager.LogEvent("flightStarted", timeDict);
					PlayerPrefs.SetInt("continueprice", DataBaseXML.instane.structToUse[13].continueCost);
					PlayerPrefs.SetInt("minmoney", DataBaseXML.instane.structToUse[13].flyCost / 10);
					PlayerPrefs.SetFloat("divide", 3f);
					PlayerPrefs.SetFloat("finalhight", 0.39f);
					PlayerPrefs.SetFloat("gearsmoke", 2.5f);
					PlayerPrefs.SetFloat("minspeed", 825);
					PlayerPrefs.SetFloat("maxspeed", 1900);
					PlayerPrefs.SetInt("passnum", 350);
					PlayerPrefs.SetFloat("readytodec", 12364f);
					PlayerPrefs.SetFloat("radio1start", 1000f);
					PlayerPrefs.SetFloat("radio1end", 1500f);
					PlayerPrefs.SetFloat("radio2start", 12364f);
					PlayerPrefs.SetFloat("radio2end", 13764f);
					PlayerPrefs.SetInt("sickAfterRadio", 50);
					PlayerPrefs.SetInt("great", 300);
					PlayerPrefs.SetInt("ok", 100);
					PlayerPrefs.SetFloat("flightTime", 9.9f);
					PlayerPrefs.SetFloat("moneyMulti", DataBaseXML.instane.structToUse[13].multiplier);
					PlayerPrefs.SetFloat("foodStart", 3000f);
					PlayerPrefs.SetFloat("foodend", 3800f);
					PlayerPrefs.SetInt("sicknum", 5);
					PlayerPrefs.SetFloat("startrunway", 14164f);
					PlayerPrefs.SetFloat("endrunway", 14704f);
					PlayerPrefs.SetInt("turbnum", 3);
					PlayerPrefs.SetFloat("turb1start", 4000f);
					PlayerPrefs.SetFloat("turb1end", 5000f);
					PlayerPrefs.SetFloat("turb2start", 6000f);
					PlayerPrefs.SetFloat("turb2end", 7800f);
					PlayerPrefs.SetFloat("turb3start", 8000f);
					PlayerPrefs.SetFloat("turb3end", 12000f);
					PlayerPrefs.SetFloat("turb4start", 0f);
					PlayerPrefs.SetFloat("turb4end", 0f);
					PlayerPrefs.SetFloat("speed", 3000f);
					PlayerPrefs.SetFloat("fueldis", 7400f);
					PlayerPrefs.SetFloat("soundpitch", 0.004f);
					PlayerPrefs.SetInt("speedadd", 5);
					PlayerPrefs.SetFloat("speedmove", 5f);
					PlayerPrefs.SetFloat("backstartmove", 13295f);
					PlayerPrefs.SetFloat("backgroundlim", 8.3f);
					PlayerPrefs.SetFloat("foregroundlim", 8.3f);
					PlayerPrefs.SetFloat("citymove", 26f);
					PlayerPrefs.SetString("whatlevel", (city1 + " - " + city2));
					PlayerPrefs.SetString("nameForStars", "usarussia");
					LoadingManager.instance.StartLoad(city1 + " - " + city2);
				}
				if (city1 + city2 == "dubaijapan" || city1 + city2 == "japandubai")
				{
                    timeDict.Add("route", "japan - dubai");
                    timeDict.Add("tier", "Tier3");
                    AnalyticsManager.LogEvent("flightStarted", timeDict);
					PlayerPrefs.SetInt("continueprice", DataBaseXML.instane.structToUse[14].continueCost);
					PlayerPrefs.SetInt("minmoney", DataBaseXML.instane.structToUse[14].flyCost / 10);
					PlayerPrefs.SetFloat("divide", 3f);
					PlayerPrefs.SetFloat("finalhight", 0.39f);
					PlayerPrefs.SetFloat("gearsmoke", 2.5f);
					PlayerPrefs.SetFloat("minspeed", 825);
					PlayerPrefs.SetFloat("maxspeed", 1900f);
					PlayerPrefs.SetInt("passnum", 350);
					PlayerPrefs.SetFloat("readytodec", 13000f);
					PlayerPrefs.SetFloat("radio1start", 1000f);
					PlayerPrefs.SetFloat("radio1end", 1500f);
					PlayerPrefs.SetFloat("radio2start", 13000f);
					PlayerPrefs.SetFloat("radio2end", 14300f);
					PlayerPrefs.SetInt("sickAfterRadio", 50);
					PlayerPrefs.SetInt("great", 300);
					PlayerPrefs.SetInt("ok", 100);
					PlayerPrefs.SetFloat("flightTime", 10.3f);
					PlayerPrefs.SetFloat("moneyMulti", DataBaseXML.instane.structToUse[14].multiplier);
					PlayerPrefs.SetFloat("foodStart", 12000f);
					PlayerPrefs.SetFloat("foodend", 12800f);
					PlayerPrefs.SetInt("sicknum", 5);
					PlayerPrefs.SetFloat("startrunway", 14750f);
					PlayerPrefs.SetFloat("endrunway", 15290f);
					PlayerPrefs.SetInt("turbnum", 3);
					PlayerPrefs.SetFloat("turb1start", 2000f);
					PlayerPrefs.SetFloat("turb1end", 3500f);
					PlayerPrefs.SetFloat("turb2start", 4000f);
					PlayerPrefs.SetFloat("turb2end", 6800f);
					PlayerPrefs.SetFloat("turb3start", 8000f);
					PlayerPrefs.SetFloat("turb3end", 11000f);
					PlayerPrefs.SetFloat("turb4start", 0f);
					PlayerPrefs.SetFloat("turb4end", 0f);
					PlayerPrefs.SetFloat("speed", 3000f);
					PlayerPrefs.SetFloat("fueldis", 7650f);
					PlayerPrefs.SetFloat("soundpitch", 0.004f);
					PlayerPrefs.SetInt("speedadd", 5);
					PlayerPrefs.SetFloat("speedmove", 5f);
					PlayerPrefs.SetFloat("backstartmove", 14150f);
					PlayerPrefs.SetFloat("backgroundlim", 8.3f);
					PlayerPrefs.SetFloat("foregroundlim", 8.3f);
					PlayerPrefs.SetFloat("citymove", 26f);
					PlayerPrefs.SetString("whatlevel", (city1 + " - " + city2));
					PlayerPrefs.SetString("nameForStars", "dubaijapan");
					LoadingManager.instance.StartLoad(city1 + " - " + city2);
				}
				if (city1 + city2 == "francechina" || city1 + city2 == "chinafrance")
				{
                    timeDict.Add("route", "china - france");
                    timeDict.Add("tier", "Tier3");
                    AnalyticsManager.LogEvent("flightStarted", timeDict);
					PlayerPrefs.SetInt("continueprice", DataBaseXML.instane.structToUse[15].continueCost);
					PlayerPrefs.SetInt("minmoney", DataBaseXML.instane.structToUse[15].flyCost / 10);
					PlayerPrefs.SetFloat("divide", 3f);
					PlayerPrefs.SetFloat("finalhight", 0.39f);
					PlayerPrefs.SetFloat("gearsmoke", 2.5f);
					PlayerPrefs.SetFloat("minspeed", 825);
					PlayerPrefs.SetFloat("maxspeed", 1900f);
					PlayerPrefs.SetInt("passnum", 350);
					PlayerPrefs.SetFloat("readytodec", 13443f);
					PlayerPrefs.SetFloat("radio1start", 1000f);
					PlayerPrefs.SetFloat("radio1end", 1500f);
					PlayerPrefs.SetFloat("radio2start", 13443f);
					PlayerPrefs.SetFloat("radio2end", 15000f);
					PlayerPrefs.SetInt("sickAfterRadio", 50);
					PlayerPrefs.SetInt("great", 300);
					PlayerPrefs.SetInt("ok", 100);
					PlayerPrefs.SetFloat("flightTime", 10.8f);
					PlayerPrefs.SetFloat("moneyMulti", DataBaseXML.instane.structToUse[15].multiplier);
					PlayerPrefs.SetFloat("foodStart", 7600f);
					PlayerPrefs.SetFloat("foodend", 8400f);
					PlayerPrefs.SetInt("sicknum", 5);
					PlayerPrefs.SetFloat("startrunway", 15243f);
					PlayerPrefs.SetFloat("endrunway", 15783f);
					PlayerPrefs.SetInt("turbnum", 3);
					PlayerPrefs.SetFloat("turb1start", 2000f);
					PlayerPrefs.SetFloat("turb1end", 3500f);
					PlayerPrefs.SetFloat("turb2start", 4000f);
					PlayerPrefs.SetFloat("turb2end", 7000f);
					PlayerPrefs.SetFloat("turb3start", 8600f);
					PlayerPrefs.SetFloat("turb3end", 12000f);
					PlayerPrefs.SetFloat("turb4start", 0f);
					PlayerPrefs.SetFloat("turb4end", 0f);
					PlayerPrefs.SetFloat("speed", 3000f);
					PlayerPrefs.SetFloat("fueldis", 7900f);
					PlayerPrefs.SetFloat("soundpitch", 0.004f);
					PlayerPrefs.SetInt("speedadd", 5);
					PlayerPrefs.SetFloat("speedmove", 5f);
					PlayerPrefs.SetFloat("backstartmove", 14743);
					PlayerPrefs.SetFloat("backgroundlim", 8.3f);
					PlayerPrefs.SetFloat("foregroundlim", 8.3f);
					PlayerPrefs.SetFloat("citymove", 26f);
					PlayerPrefs.SetString("whatlevel", (city1 + " - " + city2));
					PlayerPrefs.SetString("nameForStars", "francechina");
					LoadingManager.instance.StartLoad(city1 + " - " + city2);
				}
				if (city1 + city2 == "francebrazil" || city1 + city2 == "brazilfrance")
				{
                    timeDict.Add("route", "brazil - france");
                    timeDict.Add("tier", "Tier3");
                    AnalyticsManager.LogEvent("flightStarted", timeDict);
					PlayerPrefs.SetInt("continueprice", DataBaseXML.instane.structToUse[16].continueCost);
					PlayerPrefs.SetInt("minmoney", DataBaseXML.instane.structToUse[16].flyCost / 10);
					PlayerPrefs.SetFloat("divide", 3f);
					PlayerPrefs.SetFloat("finalhight", 0.39f);
					PlayerPrefs.SetFloat("gearsmoke", 2.5f);
					PlayerPrefs.SetFloat("minspeed", 825);
					PlayerPrefs.SetFloat("maxspeed", 1900f);
					PlayerPrefs.SetInt("passnum", 350);
					PlayerPrefs.SetFloat("readytodec", 14311f);
					PlayerPrefs.SetFloat("radio1start", 1000f);
					PlayerPrefs.SetFloat("radio1end", 1500f);
					PlayerPrefs.SetFloat("radio2start", 14311f);
					PlayerPrefs.SetFloat("radio2end", 15611f);
					PlayerPrefs.SetInt("sickAfterRadio", 50);
					PlayerPrefs.SetInt("great", 300);
					PlayerPrefs.SetInt("ok", 100);
					PlayerPrefs.SetFloat("flightTime", 11.1f);
					PlayerPrefs.SetFloat("moneyMulti", DataBaseXML.instane.structToUse[16].multiplier);
					PlayerPrefs.SetFloat("foodStart", 13000f);
					PlayerPrefs.SetFloat("foodend", 13800f);
					PlayerPrefs.SetInt("sicknum", 5);
					PlayerPrefs.SetFloat("startrunway", 16111f);
					PlayerPrefs.SetFloat("endrunway", 16651f);
					PlayerPrefs.SetInt("turbnum", 3);
					PlayerPrefs.SetFloat("turb1start", 2000f);
					PlayerPrefs.SetFloat("turb1end", 4000f);
					PlayerPrefs.SetFloat("turb2start", 5000f);
					PlayerPrefs.SetFloat("turb2end", 7000f);
					PlayerPrefs.SetFloat("turb3start", 7600f);
					PlayerPrefs.SetFloat("turb3end", 13000f);
					PlayerPrefs.SetFloat("turb4start", 0f);
					PlayerPrefs.SetFloat("turb4end", 0f);
					PlayerPrefs.SetFloat("speed", 3000f);
					PlayerPrefs.SetFloat("fueldis", 8330f);
					PlayerPrefs.SetFloat("soundpitch", 0.004f);
					PlayerPrefs.SetInt("speedadd", 5);
					PlayerPrefs.SetFloat("speedmove", 5f);
					PlayerPrefs.SetFloat("backstartmove", 15611f);
					PlayerPrefs.SetFloat("backgroundlim", 8.1f);
					PlayerPrefs.SetFloat("foregroundlim", 8.3f);
					PlayerPrefs.SetFloat("citymove", 26f);
					PlayerPrefs.SetString("whatlevel", (city1 + " - " + city2));
					PlayerPrefs.SetString("nameForStars", "francebrazil");
					LoadingManager.instance.StartLoad(city1 + " - " + city2);
				}
				if (city1 + city2 == "israeljapan" || city1 + city2 == "japanisrael")
				{
                    timeDict.Add("route", "israel - japan");
                    timeDict.Add("tier", "Tier3");
                    AnalyticsManager.LogEvent("flightStarted", timeDict);
					PlayerPrefs.SetInt("continueprice", DataBaseXML.instane.structToUse[17].continueCost);
					PlayerPrefs.SetInt("minmoney", DataBaseXML.instane.structToUse[17].flyCost / 10);
					PlayerPrefs.SetFloat("divide", 2f);
					PlayerPrefs.SetFloat("finalhight", 0.39f);
					PlayerPrefs.SetFloat("gearsmoke", 2.5f);
					PlayerPrefs.SetFloat("minspeed", 825);
					PlayerPrefs.SetFloat("maxspeed", 1900);
					PlayerPrefs.SetInt("passnum", 350);
					PlayerPrefs.SetFloat("readytodec", 9600f);
					PlayerPrefs.SetFloat("radio1start", 1000f);
					PlayerPrefs.SetFloat("radio1end", 1500f);
					PlayerPrefs.SetFloat("radio2start", 9600f);
					PlayerPrefs.SetFloat("radio2end", 10100f);
					PlayerPrefs.SetInt("sickAfterRadio", 50);
					PlayerPrefs.SetInt("great", 300);
					PlayerPrefs.SetInt("ok", 100);
					PlayerPrefs.SetFloat("flightTime", 11.9f);
					PlayerPrefs.SetFloat("moneyMulti", DataBaseXML.instane.structToUse[17].multiplier);
					PlayerPrefs.SetFloat("foodStart", 5700f);
					PlayerPrefs.SetFloat("foodend", 6500f);
					PlayerPrefs.SetInt("sicknum", 5);
					PlayerPrefs.SetFloat("startrunway", 11488f);
					PlayerPrefs.SetFloat("endrunway", 12028f);
					PlayerPrefs.SetInt("turbnum", 2);
					PlayerPrefs.SetFloat("turb1start", 2000f);
					PlayerPrefs.SetFloat("turb1end", 4000f);
					PlayerPrefs.SetFloat("turb2start", 7000f);
					PlayerPrefs.SetFloat("turb2end", 9000f);
					PlayerPrefs.SetFloat("turb3start", 0f);
					PlayerPrefs.SetFloat("turb3end", 0f);
					PlayerPrefs.SetFloat("turb4start", 0f);
					PlayerPrefs.SetFloat("turb4end", 0f);
					PlayerPrefs.SetFloat("speed", 3000f);
					PlayerPrefs.SetFloat("fueldis", 6020f);
					PlayerPrefs.SetFloat("soundpitch", 0.004f);
					PlayerPrefs.SetInt("speedadd", 5);
					PlayerPrefs.SetFloat("speedmove", 5f);
					PlayerPrefs.SetFloat("backstartmove", 10988f);
					PlayerPrefs.SetFloat("backgroundlim", 8.3f);
					PlayerPrefs.SetFloat("foregroundlim", 8.3f);
					PlayerPrefs.SetFloat("citymove", 26f);
					PlayerPrefs.SetString("whatlevel", (city1 + " - " + city2));
					PlayerPrefs.SetString("nameForStars", "israeljapan");
					LoadingManager.instance.StartLoad(city1 + " - " + city2);
				}
				if (city1 + city2 == "israelusa" || city1 + city2 == "usaisrael")
				{
                    timeDict.Add("route", "israel - usa");
                    timeDict.Add("tier", "Tier3");
                    AnalyticsManager.LogEvent("flightStarted", timeDict);
					PlayerPrefs.SetInt("continueprice", DataBaseXML.instane.structToUse[18].continueCost);
					PlayerPrefs.SetInt("minmoney", DataBaseXML.instane.structToUse[18].flyCost / 10);
					PlayerPrefs.SetFloat("divide", 2f);
					PlayerPrefs.SetFloat("finalhight", 0.39f);
					PlayerPrefs.SetFloat("gearsmoke", 2.5f);
					PlayerPrefs.SetFloat("minspeed", 825);
					PlayerPrefs.SetFloat("maxspeed", 1900);
					PlayerPrefs.SetInt("passnum", 350);
					PlayerPrefs.SetFloat("readytodec", 9979f);
					PlayerPrefs.SetFloat("radio1start", 1000f);
					PlayerPrefs.SetFloat("radio1end", 1500f);
					PlayerPrefs.SetFloat("radio2start", 9979f);
					PlayerPrefs.SetFloat("radio2end", 11297f);
					PlayerPrefs.SetInt("sickAfterRadio", 50);
					PlayerPrefs.SetInt("great", 300);
					PlayerPrefs.SetInt("ok", 100);
					PlayerPrefs.SetFloat("flightTime", 12.3f);
					PlayerPrefs.SetFloat("moneyMulti", DataBaseXML.instane.structToUse[18].multiplier);
					PlayerPrefs.SetFloat("foodStart", 5900f);
					PlayerPrefs.SetFloat("foodend", 6700f);
					PlayerPrefs.SetInt("sicknum", 5);
					PlayerPrefs.SetFloat("startrunway", 11797f);
					PlayerPrefs.SetFloat("endrunway", 12336.9f);
					PlayerPrefs.SetInt("turbnum", 3);
					PlayerPrefs.SetFloat("turb1start", 2000f);
					PlayerPrefs.SetFloat("turb1end", 4000f);
					PlayerPrefs.SetFloat("turb2start", 4900f);
					PlayerPrefs.SetFloat("turb2end", 5300f);
					PlayerPrefs.SetFloat("turb3start", 7000f);
					PlayerPrefs.SetFloat("turb3end", 9000f);
					PlayerPrefs.SetFloat("turb4start", 0f);
					PlayerPrefs.SetFloat("turb4end", 0f);
					PlayerPrefs.SetFloat("speed", 3000f);
					PlayerPrefs.SetFloat("fueldis", 6170f);
					PlayerPrefs.SetFloat("soundpitch", 0.004f);
					PlayerPrefs.SetInt("speedadd", 5);
					PlayerPrefs.SetFloat("speedmove", 5f);
					PlayerPrefs.SetFloat("backstartmove", 11297f);
					PlayerPrefs.SetFloat("backgroundlim", 8.3f);
					PlayerPrefs.SetFloat("foregroundlim", 8.3f);
					PlayerPrefs.SetFloat("citymove", 26f);
					PlayerPrefs.SetString("whatlevel", (city1 + " - " + city2));
					PlayerPrefs.SetString("nameForStars", "israelusa");
					LoadingManager.instance.StartLoad(city1 + " - " + city2);
				}
				// Tier 4
				if (city1 + city2 == "francejapan" || city1 + city2 == "japanfrance")
				{
                    timeDict.Add("route", "France - Japan");
                    timeDict.Add("tier", "Tier4");
                    AnalyticsManager.LogEvent("flightStarted", timeDict);
					PlayerPrefs.SetInt("continueprice", DataBaseXML.instane.structToUse[19].continueCost);
					PlayerPrefs.SetInt("minmoney", DataBaseXML.instane.structToUse[19].flyCost / 10);
					PlayerPrefs.SetFloat("divide", 2f);
					PlayerPrefs.SetFloat("finalhight", 0.39f);
					PlayerPrefs.SetFloat("gearsmoke", 2.5f);
					PlayerPrefs.SetFloat("minspeed", 955);
					PlayerPrefs.SetFloat("maxspeed", 2210f);
					PlayerPrefs.SetInt("passnum", 450);
					PlayerPrefs.SetFloat("readytodec", 10249f);
					PlayerPrefs.SetFloat("radio1start", 1000f);
					PlayerPrefs.SetFloat("radio1end", 1500f);
					PlayerPrefs.SetFloat("radio2start", 10249f);
					PlayerPrefs.SetFloat("radio2end", 11649f);
					PlayerPrefs.SetInt("sickAfterRadio", 75);
					PlayerPrefs.SetInt("great", 350);
					PlayerPrefs.SetInt("ok", 250);
					PlayerPrefs.SetFloat("flightTime", 12.5f);
					PlayerPrefs.SetFloat("moneyMulti", DataBaseXML.instane.structToUse[19].multiplier);
					PlayerPrefs.SetFloat("foodStart", 6000f);
					PlayerPrefs.SetFloat("foodend", 6800f);
					PlayerPrefs.SetInt("sicknum", 10);
					PlayerPrefs.SetFloat("startrunway", 12049f);
					PlayerPrefs.SetFloat("endrunway", 12589f);
					PlayerPrefs.SetInt("turbnum", 4);
					PlayerPrefs.SetFloat("turb1start", 1500f);
					PlayerPrefs.SetFloat("turb1end", 3000f);
					PlayerPrefs.SetFloat("turb2start", 3500f);
					PlayerPrefs.SetFloat("turb2end", 4500f);
					PlayerPrefs.SetFloat("turb3start", 7000f);
					PlayerPrefs.SetFloat("turb3end", 8000f);
					PlayerPrefs.SetFloat("turb4start", 8600f);
					PlayerPrefs.SetFloat("turb4end", 9700f);
					PlayerPrefs.SetFloat("speed", 3500f);
					PlayerPrefs.SetFloat("fueldis", 6300f);
					PlayerPrefs.SetFloat("soundpitch", 1f / 300f);					//0.0033333334
					PlayerPrefs.SetInt("speedadd", 5);
					PlayerPrefs.SetFloat("speedmove", 4f);
					PlayerPrefs.SetFloat("backstartmove", 11549f);
					PlayerPrefs.SetFloat("backgroundlim", 8.3f);
					PlayerPrefs.SetFloat("foregroundlim", 8.3f);
					PlayerPrefs.SetFloat("citymove", 26f);
					PlayerPrefs.SetString("whatlevel", (city1 + " - " + city2));
					PlayerPrefs.SetString("nameForStars", "francejapan");
					LoadingManager.instance.StartLoad(city1 + " - " + city2);
				}
				if (city1 + city2 == "israelbrazil" || city1 + city2 == "brazilisrael")
				{
                    timeDict.Add("route", "israel - brazil");
                    timeDict.Add("tier", "Tier4");
                    AnalyticsManager.LogEvent("flightStarted", timeDict);
					PlayerPrefs.SetInt("continueprice", DataBaseXML.instane.structToUse[20].continueCost);
					PlayerPrefs.SetInt("minmoney", DataBaseXML.instane.structToUse[20].flyCost / 10);
					PlayerPrefs.SetFloat("divide", 2f);
					PlayerPrefs.SetFloat("finalhight", 0.39f);
					PlayerPrefs.SetFloat("gearsmoke", 2.5f);
					PlayerPrefs.SetFloat("minspeed", 955);
					PlayerPrefs.SetFloat("maxspeed", 2210f);
					PlayerPrefs.SetInt("passnum", 450);
					PlayerPrefs.SetFloat("readytodec", 11136f);
					PlayerPrefs.SetFloat("radio1start", 1000f);
					PlayerPrefs.SetFloat("radio1end", 1500f);
					PlayerPrefs.SetFloat("radio2start", 11136f);
					PlayerPrefs.SetFloat("radio2end", 12500f);
					PlayerPrefs.SetInt("sickAfterRadio", 75);
					PlayerPrefs.SetInt("great", 350);
					PlayerPrefs.SetInt("ok", 250);
					PlayerPrefs.SetFloat("flightTime", 13.2f);
					PlayerPrefs.SetFloat("moneyMulti", DataBaseXML.instane.structToUse[20].multiplier);
					PlayerPrefs.SetFloat("foodStart", 6000f);
					PlayerPrefs.SetFloat("foodend", 6800f);
					PlayerPrefs.SetInt("sicknum", 10);
					PlayerPrefs.SetFloat("startrunway", 12936f);
					PlayerPrefs.SetFloat("endrunway", 13476f);
					PlayerPrefs.SetInt("turbnum", 4);
					PlayerPrefs.SetFloat("turb1start", 1500f);
					PlayerPrefs.SetFloat("turb1end", 3000f);
					PlayerPrefs.SetFloat("turb2start", 3500f);
					PlayerPrefs.SetFloat("turb2end", 4500f);
					PlayerPrefs.SetFloat("turb3start", 7000f);
					PlayerPrefs.SetFloat("turb3end", 8000f);
					PlayerPrefs.SetFloat("turb4start", 8600f);
					PlayerPrefs.SetFloat("turb4end", 10000f);
					PlayerPrefs.SetFloat("speed", 3500f);
					PlayerPrefs.SetFloat("fueldis", 6750f);
					PlayerPrefs.SetFloat("soundpitch", 1f / 300f);					//0.0033333334
					PlayerPrefs.SetInt("speedadd", 5);
					PlayerPrefs.SetFloat("speedmove", 4f);
					PlayerPrefs.SetFloat("backstartmove", 12436f);
					PlayerPrefs.SetFloat("backgroundlim", 8.1f);
					PlayerPrefs.SetFloat("foregroundlim", 8.3f);
					PlayerPrefs.SetFloat("citymove", 26f);
					PlayerPrefs.SetString("whatlevel", (city1 + " - " + city2));
					PlayerPrefs.SetString("nameForStars", "israelbrazil");
					LoadingManager.instance.StartLoad(city1 + " - " + city2);
				}
				if (city1 + city2 == "russiabrazil" || city1 + city2 == "brazilrussia")
				{
                    timeDict.Add("route", "brazil - russia");
                    timeDict.Add("tier", "Tier4");
                    AnalyticsManager.LogEvent("flightStarted", timeDict);
					PlayerPrefs.SetInt("continueprice", DataBaseXML.instane.structToUse[21].continueCost);
					PlayerPrefs.SetInt("minmoney", DataBaseXML.instane.structToUse[21].flyCost / 10);
					PlayerPrefs.SetFloat("divide", 2f);
					PlayerPrefs.SetFloat("finalhight", 0.39f);
					PlayerPrefs.SetFloat("gearsmoke", 2.5f);
					PlayerPrefs.SetFloat("minspeed", 955);
					PlayerPrefs.SetFloat("maxspeed", 2210f);
					PlayerPrefs.SetInt("passnum", 450);
					PlayerPrefs.SetFloat("readytodec", 11612f);
					PlayerPrefs.SetFloat("radio1start", 1000f);
					PlayerPrefs.SetFloat("radio1end", 1500f);
					PlayerPrefs.SetFloat("radio2start", 11612f);
					PlayerPrefs.SetFloat("radio2end", 13012f);
					PlayerPrefs.SetInt("sickAfterRadio", 75);
					PlayerPrefs.SetInt("great", 350);
					PlayerPrefs.SetInt("ok", 250);
					PlayerPrefs.SetFloat("flightTime", 14.3f);
					PlayerPrefs.SetFloat("moneyMulti", DataBaseXML.instane.structToUse[21].multiplier);
					PlayerPrefs.SetFloat("foodStart", 4000f);
					PlayerPrefs.SetFloat("foodend", 4800f);
					PlayerPrefs.SetInt("sicknum", 10);
					PlayerPrefs.SetFloat("startrunway", 13412f);
					PlayerPrefs.SetFloat("endrunway", 13951.98f);
					PlayerPrefs.SetInt("turbnum", 4);
					PlayerPrefs.SetFloat("turb1start", 1500f);
					PlayerPrefs.SetFloat("turb1end", 5000f);
					PlayerPrefs.SetFloat("turb2start", 5300f);
					PlayerPrefs.SetFloat("turb2end", 6000f);
					PlayerPrefs.SetFloat("turb3start", 7000f);
					PlayerPrefs.SetFloat("turb3end", 8000f);
					PlayerPrefs.SetFloat("turb4start", 8600f);
					PlayerPrefs.SetFloat("turb4end", 10000f);
					PlayerPrefs.SetFloat("speed", 3500f);
					PlayerPrefs.SetFloat("fueldis", 6980f);
					PlayerPrefs.SetFloat("soundpitch", 1f / 300f);					//0.0033333334
					PlayerPrefs.SetInt("speedadd", 5);
					PlayerPrefs.SetFloat("speedmove", 4f);
					PlayerPrefs.SetFloat("backstartmove", 12912f);
					PlayerPrefs.SetFloat("backgroundlim", 8.1f);
					PlayerPrefs.SetFloat("foregroundlim", 8.3f);
					PlayerPrefs.SetFloat("citymove", 26f);
					PlayerPrefs.SetString("whatlevel", (city1 + " - " + city2));
					PlayerPrefs.SetString("nameForStars", "brazilrussia");
					LoadingManager.instance.StartLoad(city1 + " - " + city2);
				}
				if (city1 + city2 == "usadubai" || city1 + city2 == "dubaiusa")
				{
                    timeDict.Add("route", "dubai - usa");
                    timeDict.Add("tier", "Tier4");
                    AnalyticsManager.LogEvent("flightStarted", timeDict);
					PlayerPrefs.SetInt("continueprice", DataBaseXML.instane.structToUse[22].continueCost);
					PlayerPrefs.SetInt("minmoney", DataBaseXML.instane.structToUse[22].flyCost / 10);
					PlayerPrefs.SetFloat("divide", 2f);
					PlayerPrefs.SetFloat("finalhight", 0.39f);
					PlayerPrefs.SetFloat("gearsmoke", 2.5f);
					PlayerPrefs.SetFloat("minspeed", 955);
					PlayerPrefs.SetFloat("maxspeed", 2210f);
					PlayerPrefs.SetInt("passnum", 450);
					PlayerPrefs.SetFloat("readytodec", 11884f);
					PlayerPrefs.SetFloat("radio1start", 1000f);
					PlayerPrefs.SetFloat("radio1end", 1500f);
					PlayerPrefs.SetFloat("radio2start", 11884f);
					PlayerPrefs.SetFloat("radio2end", 12484f);
					PlayerPrefs.SetInt("sickAfterRadio", 75);
					PlayerPrefs.SetInt("great", 350);
					PlayerPrefs.SetInt("ok", 250);
					PlayerPrefs.SetFloat("flightTime", 14.2f);
					PlayerPrefs.SetFloat("moneyMulti", DataBaseXML.instane.structToUse[22].multiplier);
					PlayerPrefs.SetFloat("foodStart", 5000f);
					PlayerPrefs.SetFloat("foodend", 6000f);
					PlayerPrefs.SetInt("sicknum", 10);
					PlayerPrefs.SetFloat("startrunway", 13684f);
					PlayerPrefs.SetFloat("endrunway", 14224f);
					PlayerPrefs.SetInt("turbnum", 4);
					PlayerPrefs.SetFloat("turb1start", 1500f);
					PlayerPrefs.SetFloat("turb1end", 3000f);
					PlayerPrefs.SetFloat("turb2start", 3500f);
					PlayerPrefs.SetFloat("turb2end", 4500f);
					PlayerPrefs.SetFloat("turb3start", 9500f);
					PlayerPrefs.SetFloat("turb3end", 11000f);
					PlayerPrefs.SetFloat("turb4start", 6000f);
					PlayerPrefs.SetFloat("turb4end", 7500f);
					PlayerPrefs.SetFloat("speed", 3500f);
					PlayerPrefs.SetFloat("fueldis", 7150f);
					PlayerPrefs.SetFloat("soundpitch", 1f / 300f);					//0.0033333334
					PlayerPrefs.SetInt("speedadd", 5);
					PlayerPrefs.SetFloat("speedmove", 4f);
					PlayerPrefs.SetFloat("backstartmove", 13284f);
					PlayerPrefs.SetFloat("backgroundlim", 8.3f);
					PlayerPrefs.SetFloat("foregroundlim", 8.3f);
					PlayerPrefs.SetFloat("citymove", 26f);
					PlayerPrefs.SetString("whatlevel", (city1 + " - " + city2));
					PlayerPrefs.SetString("nameForStars", "usadubai");
					LoadingManager.instance.StartLoad(city1 + " - " + city2);
				}
				if (city1 + city2 == "usajapan" || city1 + city2 == "japanusa")
				{
                    timeDict.Add("route", "japan - usa");
                    timeDict.Add("tier", "Tier4");
                    AnalyticsManager.LogEvent("flightStarted", timeDict);
					PlayerPrefs.SetInt("continueprice", DataBaseXML.instane.structToUse[23].continueCost);
					PlayerPrefs.SetInt("minmoney", DataBaseXML.instane.structToUse[23].flyCost / 10);
					PlayerPrefs.SetFloat("divide", 2f);
					PlayerPrefs.SetFloat("finalhight", 0.39f);
					PlayerPrefs.SetFloat("gearsmoke", 2.5f);
					PlayerPrefs.SetFloat("minspeed", 955);
					PlayerPrefs.SetFloat("maxspeed", 2210f);
					PlayerPrefs.SetInt("passnum", 450);
					PlayerPrefs.SetFloat("readytodec", 11612f);
					PlayerPrefs.SetFloat("radio1start", 1000f);
					PlayerPrefs.SetFloat("radio1end", 1500f);
					PlayerPrefs.SetFloat("radio2start", 11612f);
					PlayerPrefs.SetFloat("radio2end", 13012f);
					PlayerPrefs.SetInt("sickAfterRadio", 75);
					PlayerPrefs.SetInt("great", 350);
					PlayerPrefs.SetInt("ok", 250);
					PlayerPrefs.SetFloat("flightTime", 14f);
					PlayerPrefs.SetFloat("moneyMulti", DataBaseXML.instane.structToUse[23].multiplier);
					PlayerPrefs.SetFloat("foodStart", 3000f);
					PlayerPrefs.SetFloat("foodend", 3800f);
					PlayerPrefs.SetInt("sicknum", 10);
					PlayerPrefs.SetFloat("startrunway", 13412f);
					PlayerPrefs.SetFloat("endrunway", 13951.98f);
					PlayerPrefs.SetInt("turbnum", 4);
					PlayerPrefs.SetFloat("turb1start", 3800f);
					PlayerPrefs.SetFloat("turb1end", 4500f);
					PlayerPrefs.SetFloat("turb2start", 5000f);
					PlayerPrefs.SetFloat("turb2end", 6000f);
					PlayerPrefs.SetFloat("turb3start", 7000f);
					PlayerPrefs.SetFloat("turb3end", 9000f);
					PlayerPrefs.SetFloat("turb4start", 9600f);
					PlayerPrefs.SetFloat("turb4end", 11000f);
					PlayerPrefs.SetFloat("speed", 3500f);
					PlayerPrefs.SetFloat("fueldis", 6980f);
					PlayerPrefs.SetFloat("soundpitch", 1f / 300f);					//0.0033333334
					PlayerPrefs.SetInt("speedadd", 5);
					PlayerPrefs.SetFloat("speedmove", 4f);
					PlayerPrefs.SetFloat("backstartmove", 12912f);
					PlayerPrefs.SetFloat("backgroundlim", 8.3f);
					PlayerPrefs.SetFloat("foregroundlim", 8.3f);
					PlayerPrefs.SetFloat("citymove", 26f);
					PlayerPrefs.SetString("whatlevel", (city1 + " - " + city2));
					PlayerPrefs.SetString("nameForStars", "usajapan");
					LoadingManager.instance.StartLoad(city1 + " - " + city2);
				}
				if (city1 + city2 == "usachina" || city1 + city2 == "chinausa")
				{
                    timeDict.Add("route", "china - usa");
                    timeDict.Add("tier", "Tier4");
                    AnalyticsManager.LogEvent("flightStarted", timeDict);
					PlayerPrefs.SetInt("continueprice", DataBaseXML.instane.structToUse[24].continueCost);
					PlayerPrefs.SetInt("minmoney", DataBaseXML.instane.structToUse[24].flyCost / 10);
					PlayerPrefs.SetFloat("divide", 2f);
					PlayerPrefs.SetFloat("finalhight", 0.39f);
					PlayerPrefs.SetFloat("gearsmoke", 2.5f);
					PlayerPrefs.SetFloat("minspeed", 955);
					PlayerPrefs.SetFloat("maxspeed", 2210f);
					PlayerPrefs.SetInt("passnum", 450);
					PlayerPrefs.SetFloat("readytodec", 11612f);
					PlayerPrefs.SetFloat("radio1start", 1000f);
					PlayerPrefs.SetFloat("radio1end", 1500f);
					PlayerPrefs.SetFloat("radio2start", 11612f);
					PlayerPrefs.SetFloat("radio2end", 13012f);
					PlayerPrefs.SetInt("sickAfterRadio", 75);
					PlayerPrefs.SetInt("great", 350);
					PlayerPrefs.SetInt("ok", 250);
					PlayerPrefs.SetFloat("flightTime", 14.2f);
					PlayerPrefs.SetFloat("moneyMulti", DataBaseXML.instane.structToUse[24].multiplier);
					PlayerPrefs.SetFloat("foodStart", 3000f);
					PlayerPrefs.SetFloat("foodend", 3800f);
					PlayerPrefs.SetInt("sicknum", 10);
					PlayerPrefs.SetFloat("startrunway", 13412f);
					PlayerPrefs.SetFloat("endrunway", 13951.98f);
					PlayerPrefs.SetInt("turbnum", 4);
					PlayerPrefs.SetFloat("turb1start", 3800f);
					PlayerPrefs.SetFloat("turb1end", 4500f);
					PlayerPrefs.SetFloat("turb2start", 5000f);
					PlayerPrefs.SetFloat("turb2end", 6000f);
					PlayerPrefs.SetFloat("turb3start", 7000f);
					PlayerPrefs.SetFloat("turb3end", 9000f);
					PlayerPrefs.SetFloat("turb4start", 9600f);
					PlayerPrefs.SetFloat("turb4end", 11000f);
					PlayerPrefs.SetFloat("speed", 3500f);
					PlayerPrefs.SetFloat("fueldis", 6980f);
					PlayerPrefs.SetFloat("soundpitch", 1f / 300f);					//0.0033333334
					PlayerPrefs.SetInt("speedadd", 5);
					PlayerPrefs.SetFloat("speedmove", 4f);
					PlayerPrefs.SetFloat("backstartmove", 12912f);
					PlayerPrefs.SetFloat("backgroundlim", 8.3f);
					PlayerPrefs.SetFloat("foregroundlim", 8.3f);
					PlayerPrefs.SetFloat("citymove", 26f);
					PlayerPrefs.SetString("whatlevel", (city1 + " - " + city2));
					PlayerPrefs.SetString("nameForStars", "usachina");
					LoadingManager.instance.StartLoad(city1 + " - " + city2);
				}
				if (city1 + city2 == "brazildubai" || city1 + city2 == "dubaibrazil")
				{
					timeDict.Add("route", "brazil - dubai");
					timeDict.Add("tier", "Tier4");
					AnalyticsManager.LogEvent("flightStarted", timeDict);
					PlayerPrefs.SetInt("continueprice", DataBaseXML.instane.structToUse[25].continueCost);
					PlayerPrefs.SetInt("minmoney", DataBaseXML.instane.structToUse[25].flyCost / 10);
					PlayerPrefs.SetFloat("divide", 2f);
					PlayerPrefs.SetFloat("finalhight", 0.39f);
					PlayerPrefs.SetFloat("gearsmoke", 2.5f);
					PlayerPrefs.SetFloat("minspeed", 955);
					PlayerPrefs.SetFloat("maxspeed", 2210f);
					PlayerPrefs.SetInt("passnum", 450);
					PlayerPrefs.SetFloat("readytodec", 13200f);
					PlayerPrefs.SetFloat("radio1start", 1000f);
					PlayerPrefs.SetFloat("radio1end", 1500f);
					PlayerPrefs.SetFloat("radio2start", 13200f);
					PlayerPrefs.SetFloat("radio2end", 14600f);
					PlayerPrefs.SetInt("sickAfterRadio", 75);
					PlayerPrefs.SetInt("great", 350);
					PlayerPrefs.SetInt("ok", 250);
					PlayerPrefs.SetFloat("flightTime", 15f);
					PlayerPrefs.SetFloat("moneyMulti", DataBaseXML.instane.structToUse[25].multiplier);
					PlayerPrefs.SetFloat("foodStart", 7000f);
					PlayerPrefs.SetFloat("foodend", 7800f);
					PlayerPrefs.SetInt("sicknum", 10);
					PlayerPrefs.SetFloat("startrunway", 15062f);
					PlayerPrefs.SetFloat("endrunway", 15602f);
					PlayerPrefs.SetInt("turbnum", 4);
					PlayerPrefs.SetFloat("turb1start", 2000f);
					PlayerPrefs.SetFloat("turb1end", 4500f);
					PlayerPrefs.SetFloat("turb2start", 5000f);
					PlayerPrefs.SetFloat("turb2end", 6500f);
					PlayerPrefs.SetFloat("turb3start", 8000f);
					PlayerPrefs.SetFloat("turb3end", 9000f);
					PlayerPrefs.SetFloat("turb4start", 10000f);
					PlayerPrefs.SetFloat("turb4end", 12000f);
					PlayerPrefs.SetFloat("speed", 3500f);
					PlayerPrefs.SetFloat("fueldis", 7810f);
					PlayerPrefs.SetFloat("soundpitch", 1f / 300f);					//0.0033333334
					PlayerPrefs.SetInt("speedadd", 5);
					PlayerPrefs.SetFloat("speedmove", 4f);
					PlayerPrefs.SetFloat("backstartmove", 14500f);
					PlayerPrefs.SetFloat("backgroundlim", 8.1f);
					PlayerPrefs.SetFloat("foregroundlim", 8.3f);
					PlayerPrefs.SetFloat("citymove", 26f);
					PlayerPrefs.SetString("whatlevel", (city1 + " - " + city2));
					PlayerPrefs.SetString("nameForStars", "brazildubai");
					LoadingManager.instance.StartLoad(city1 + " - " + city2);
				}
				if (city1 + city2 == "brazilchina" || city1 + city2 == "chinabrazil")
				{
					timeDict.Add("route", "brazil - china");
					timeDict.Add("tier", "Tier4");
					AnalyticsManager.LogEvent("flightStarted", timeDict);
					PlayerPrefs.SetInt("continueprice", DataBaseXML.instane.structToUse[26].continueCost);
					PlayerPrefs.SetInt("minmoney", DataBaseXML.instane.structToUse[26].flyCost / 10);
					PlayerPrefs.SetFloat("divide", 2f);
					PlayerPrefs.SetFloat("finalhight", 0.39f);
					PlayerPrefs.SetFloat("gearsmoke", 2.5f);
					PlayerPrefs.SetFloat("minspeed", 955);
					PlayerPrefs.SetFloat("maxspeed", 2210f);
					PlayerPrefs.SetInt("passnum", 450);
					PlayerPrefs.SetFloat("readytodec", 18263f);
					PlayerPrefs.SetFloat("radio1start", 1000f);
					PlayerPrefs.SetFloat("radio1end", 1500f);
					PlayerPrefs.SetFloat("radio2start", 18263f);
					PlayerPrefs.SetFloat("radio2end", 19663f);
					PlayerPrefs.SetInt("sickAfterRadio", 75);
					PlayerPrefs.SetInt("great", 350);
					PlayerPrefs.SetInt("ok", 250);
					PlayerPrefs.SetFloat("flightTime", 21.9f);
					PlayerPrefs.SetFloat("moneyMulti", DataBaseXML.instane.structToUse[26].multiplier);
					PlayerPrefs.SetFloat("foodStart", 10000f);
					PlayerPrefs.SetFloat("foodend", 11000f);
					PlayerPrefs.SetInt("sicknum", 10);
					PlayerPrefs.SetFloat("startrunway", 20063f);
					PlayerPrefs.SetFloat("endrunway", 20602.9f);
					PlayerPrefs.SetInt("turbnum", 4);
					PlayerPrefs.SetFloat("turb1start", 2000f);
					PlayerPrefs.SetFloat("turb1end", 4500f);
					PlayerPrefs.SetFloat("turb2start", 5000f);
					PlayerPrefs.SetFloat("turb2end", 9000f);
					PlayerPrefs.SetFloat("turb3start", 11500f);
					PlayerPrefs.SetFloat("turb3end", 15000f);
					PlayerPrefs.SetFloat("turb4start", 16000f);
					PlayerPrefs.SetFloat("turb4end", 17500f);
					PlayerPrefs.SetFloat("speed", 3500f);
					PlayerPrefs.SetFloat("fueldis", 10310f);
					PlayerPrefs.SetFloat("soundpitch", 1f / 300f);					//0.0033333334
					PlayerPrefs.SetInt("speedadd", 5);
					PlayerPrefs.SetFloat("speedmove", 4f);
					PlayerPrefs.SetFloat("backstartmove", 19563f);
					PlayerPrefs.SetFloat("backgroundlim", 8.1f);
					PlayerPrefs.SetFloat("foregroundlim", 8.3f);
					PlayerPrefs.SetFloat("citymove", 26f);
					PlayerPrefs.SetString("whatlevel", (city1 + " - " + city2));
					PlayerPrefs.SetString("nameForStars", "brazilchina");
					LoadingManager.instance.StartLoad(city1 + " - " + city2);
				}
				if (city1 + city2 == "braziljapan" || city1 + city2 == "japanbrazil")
				{
					timeDict.Add("route", "japan - brazil");
					timeDict.Add("tier", "Tier4");
					AnalyticsManager.LogEvent("flightStarted", timeDict);
					PlayerPrefs.SetInt("continueprice", DataBaseXML.instane.structToUse[27].continueCost);
					PlayerPrefs.SetInt("minmoney", DataBaseXML.instane.structToUse[27].flyCost / 10);
					PlayerPrefs.SetFloat("divide", 2f);
					PlayerPrefs.SetFloat("finalhight", 0.39f);
					PlayerPrefs.SetFloat("gearsmoke", 2.5f);
					PlayerPrefs.SetFloat("minspeed", 955);
					PlayerPrefs.SetFloat("maxspeed", 2210f);
					PlayerPrefs.SetInt("passnum", 450);
					PlayerPrefs.SetFloat("readytodec", 20110f);
					PlayerPrefs.SetFloat("radio1start", 1000f);
					PlayerPrefs.SetFloat("radio1end", 1500f);
					PlayerPrefs.SetFloat("radio2start", 20110f);
					PlayerPrefs.SetFloat("radio2end", 21510f);
					PlayerPrefs.SetInt("sickAfterRadio", 75);
					PlayerPrefs.SetInt("great", 350);
					PlayerPrefs.SetInt("ok", 250);
					PlayerPrefs.SetFloat("flightTime", 22.9f);
					PlayerPrefs.SetFloat("moneyMulti", DataBaseXML.instane.structToUse[27].multiplier);
					PlayerPrefs.SetFloat("foodStart", 10000f);
					PlayerPrefs.SetFloat("foodend", 11000f);
					PlayerPrefs.SetInt("sicknum", 10);
					PlayerPrefs.SetFloat("startrunway", 21910f);
					PlayerPrefs.SetFloat("endrunway", 22450f);
					PlayerPrefs.SetInt("turbnum", 4);
					PlayerPrefs.SetFloat("turb1start", 2000f);
					PlayerPrefs.SetFloat("turb1end", 4500f);
					PlayerPrefs.SetFloat("turb2start", 5000f);
					PlayerPrefs.SetFloat("turb2end", 9000f);
					PlayerPrefs.SetFloat("turb3start", 11500f);
					PlayerPrefs.SetFloat("turb3end", 15000f);
					PlayerPrefs.SetFloat("turb4start", 17000f);
					PlayerPrefs.SetFloat("turb4end", 19000f);
					PlayerPrefs.SetFloat("speed", 3500f);
					PlayerPrefs.SetFloat("fueldis", 11230f);
					PlayerPrefs.SetFloat("soundpitch", 1f / 300f);					//0.0033333334
					PlayerPrefs.SetInt("speedadd", 5);
					PlayerPrefs.SetFloat("speedmove", 4f);
					PlayerPrefs.SetFloat("backstartmove", 21410f);
					PlayerPrefs.SetFloat("backgroundlim", 8.1f);
					PlayerPrefs.SetFloat("foregroundlim", 8.3f);
					PlayerPrefs.SetFloat("citymove", 26f);
					PlayerPrefs.SetString("whatlevel", (city1 + " - " + city2));
					PlayerPrefs.SetString("nameForStars", "braziljapan");
					LoadingManager.instance.StartLoad(city1 + " - " + city2);
				}
			}
		}


	}

	public int ChargeForFlight()
	{
		for (int i = 0; i < CostArray.Length; i++)
		{
			if (CostArray[i].name == city1 + city2 || CostArray[i].name == city2 + city1)
			{
				return CostArray[i].cost;
			}
		}

		return 0;
	}

	public void ClearCity2()
	{
		switch (city2)
		{
			case "brazil":
				brazilTouch.instance.Clear();
				break;
			case "usa":
				usaTouch.instance.Clear();
				break;
			case "france":
				franceTouch.instance.Clear();
				break;
			case "china":
				chinaTouch.instance.Clear();
				break;
			case "japan":
				japanTouch.instance.Clear();
				break;
			case "israel":
				israelTouch.instance.Clear();
				break;
			case "dubai":
				dubaiTouch.instance.Clear();
				break;
			case "russia":
				russiaTouch.instance.Clear();
				break;
			default:
				break;
		}
	}
	public void ClearButton()
	{
		if (loading)
			return;
		AudioSource.PlayClipAtPoint(click, transform.position);
		usa.Clear();
		france.Clear();
		china.Clear();
		japan.Clear();
		israel.Clear();
		dubai.Clear();
		russia.Clear();
		brazil.Clear();
		pressCount = 0;
		city1 = string.Empty;
		city2 = string.Empty;
		City1.text = string.Empty;
		City2.text = string.Empty;
		lineRenderer.SetPosition(0, new Vector3(0f,0f,0f));
		lineRenderer.SetPosition(1, new Vector3(0f,0f,0f));
		lineRenderer.SetWidth(0f,0f);
		instractions.SetActive(false);
		FlightCostText.text = string.Empty;
	}


	public void bonusVideoButton()
	{
		collectBtn.interactable = false;
		collectDoubleBtn.interactable = false;
		RewardVideoManager.instance.ShowVideo();
		FlurryAnalytics.logEvent("Watched Video From Bonus");
	}

	public void CloseWinBonus()
	{
		exitBonus = true;
		bonusPanel.SetActive(false);
	}
	public void winBonus(bool multi = false)
	{
		AudioSource.PlayClipAtPoint(winBonusSound, transform.position);
		bonusPanel.SetActive(false);
		collectBtn.interactable = true;
		collectDoubleBtn.interactable = true;
		if (multi)
		{
			PlayerPrefs.SetInt("money", (PlayerPrefs.GetInt("money", 0) + TierManager.instance.GetBonusReward() * 2));
		}
		else
		{
			PlayerPrefs.SetInt("money", (PlayerPrefs.GetInt("money", 0) + TierManager.instance.GetBonusReward()));
		}

		DateTime bonusDate = DateTime.Now;
		bonusDate = bonusDate.AddHours(6);
		PlayerPrefs.SetString("bonustime", bonusDate.ToBinary().ToString());
		long temp = Convert.ToInt64(PlayerPrefs.GetString("bonustime", DateTime.Now.ToBinary().ToString()));
		newDate = DateTime.FromBinary(temp);
		bonusImage.SetActive(true);
		BonusOpen = false;

		Dictionary<string, string> timeDict = new Dictionary<string, string>();
		timeDict.Add("currentFlightHours", PlayerPrefs.GetFloat("time", 0).ToString());
		timeDict.Add("currentMoney", PlayerPrefs.GetInt("money", 0).ToString());
		timeDict.Add("maxTierUnlocked", PlayerPrefs.GetInt("tier", 1).ToString());
		timeDict.Add("currentActiveMissions", PlayerPrefs.GetInt("activeMissions", 1).ToString());
		timeDict.Add("totalRealMoneySpent", PlayerPrefs.GetInt("moneySpent", 0).ToString());
		timeDict.Add("sessionNum", PlayerPrefs.GetInt("session", 0).ToString());
		AnalyticsManager.LogEvent("periodicBonusClaimed", timeDict);
	}



	void EscapeFunc()
	{
		if (StoreOpen)
		{
			storeScript.instance.OkButton();
		}
		else if (ObjOpen || routeOpen)
		{
			okbutton();
		}
		else if (MissionOpen)
		{
			missionScript.instance.ok();
		}
		else if (SkinOpen)
		{
			skinsCanvas.instance.done();
		}
		else
		{
			Application.LoadLevel("mainMenu");
		}

	}
	// Update is called once per frame
	void Update()
	{
		if (PlayerPrefs.GetInt("money", 0) < 1000000)
		{
			moneytxt.text = PlayerPrefs.GetInt("money", 0).ToString();
		}
		else
		{
			moneytxt.text = (PlayerPrefs.GetInt("money",0) / 1000000d).ToString("f3") + "M";
		}

		if (Ready)
		{
			can.SetActive(true);
			Ready = false;
		}

		if (PlayerPrefs.GetInt("firstflightpress", 0) >= 1)
		{
			currentDate = System.DateTime.Now;
			difference = newDate.Subtract(currentDate);
			if (difference.TotalSeconds <= 0 && !exitBonus)
			{
				winBonusTxt.text = TierManager.instance.GetBonusReward().ToString();
				BonusOpen = true;
				bonusPanel.SetActive(true);
				bonusImage.SetActive(false);
			}
			dailyBonusTxt.text = difference.Hours.ToString("00") + ":" + difference.Minutes.ToString("00") + ":" + difference.Seconds.ToString("00");
		}
		else
		{
			bonusImage.SetActive(false);
		}

		if (Input.GetKeyDown(KeyCode.Escape))
		{
			EscapeFunc();
		}

	}
}
