/*
 * Runs two reward missions, India and UK, each with an unlock flag, a persisted cooldown end time
 * and a flight launcher. Awake reads the unlock keys and restores each cooldown end from a
 * DateTime.ToBinary string in PlayerPrefs. flyIndia and flyUk first start a new cooldown through
 * AddTimeIndia or AddTimeUk, then write route parameters and the level name to PlayerPrefs and
 * call LoadingManager to load the level. Update recomputes the remaining time every frame for
 * unlocked missions and shows either an hh:mm:ss countdown or "Ready". The India and UK paths
 * mirror each other and differ only in fields, keys and values.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class RewardMissionsManager : MonoBehaviour
{
		public static RewardMissionsManager instance;

		/// <summary>
		/// Cooldown lengths in minutes, added to the current time by AddTimeIndia and AddTimeUk. As
		/// public fields, Unity serializes them, so inspector values replace these defaults.
		/// </summary>
		public int indiaTimeAdd = 15;
		public int ukTimeAdd = 30;

		//India
		public GameObject indiaDisabled;
		public GameObject indiaActive;

		//UK
		public GameObject ukDisabled;
		public GameObject ukActive;

		//arrows
		public GameObject indiaArrowMap;
		public GameObject indiaArrowPopup;
		public GameObject ukArrowMap;
		public GameObject ukArrowPopup;

		/// <summary>
		/// Shared buttons made non-interactable by both DisableButtonsForIndia and
		/// DisableButtonsForUk.
		/// </summary>
		public Button[] ButtonsDisable;

		//routes buttons
		public GameObject[] indiaRoutesButtons;
		public GameObject[] ukRoutesButtons;

		/// <summary>
		/// Set in Awake from the unlock keys. They gate the countdown work in Update.
		/// </summary>
		public bool indiaActiveFlag = false;
		public bool ukActiveFlag = false;

		//pop up india
		public Image indiaPopup;
		public Button indiaFlyButton;

		//pop up uk
		public Image ukPopup;
		public Button ukFlyButton;

	

		/// <summary>
		/// PlayerPrefs key holding the India cooldown end as a DateTime.ToBinary long written as a
		/// string.
		/// </summary>
		public const string INDIA_DATE = "indiaCoolDate";

		/// <summary>
		/// The end of the cooldown. A time in the past means the mission is ready.
		/// </summary>
		public DateTime indiaDate;

		/// <summary>
		/// Remaining time, computed as indiaDate minus now. It turns negative once the end has
		/// passed.
		/// </summary>
		public TimeSpan indiaCooldownDifference;
		
		public TextMesh indiaCoolDownText;

		
		public const string UK_DATE = "ukCoolDate";
		
		public DateTime ukDate;
		
		public TimeSpan ukCooldownDifference;
		
		public TextMesh ukCoolDownText;

		void Awake()
		{
				instance = this;

				// The unlock keys are read only here, so an unlock saved later shows only after
				// this component loads again.
				if(PlayerPrefs.GetInt("indiaIndoneziaUnlock",0) == 1)
				{
						indiaActive.SetActive(true);
						indiaDisabled.SetActive(false);
							
						indiaActiveFlag = true;
						
				}

			if(PlayerPrefs.GetInt("ukUsaUnlock",0) == 1)
					{
							ukActive.SetActive(true);
							ukDisabled.SetActive(false);
							
							ukActiveFlag = true;
						
					}

				#region india logic
				//init
				long temp = Convert.ToInt64(PlayerPrefs.GetString(INDIA_DATE,DateTime.Now.ToBinary().ToString())) ;
				
				// With no saved value the default is the current time, so a mission never flown
				// starts with about zero remaining and Update shows "Ready". FromBinary restores
				// the DateTimeKind stored by ToBinary.
				DateTime dateTime = DateTime.FromBinary(temp);
				
				indiaDate = dateTime;
				
				//Calc
				indiaCooldownDifference = indiaDate.Subtract(DateTime.Now);
				
				#endregion

			#region UK logic
			
			
			// Same restore as India, using the UK key.
			long temp2 = Convert.ToInt64(PlayerPrefs.GetString(UK_DATE,DateTime.Now.ToBinary().ToString())) ;
			
			DateTime uDateTime = DateTime.FromBinary(temp2);
			
			ukDate = uDateTime;
			
			//Calc
			ukCooldownDifference = ukDate.Subtract(DateTime.Now);
			

			#endregion


		}

		/// <summary>
		/// Sets the end to now plus indiaTimeAdd minutes. It updates the field so Update sees the
		/// change at once, and saves it so Awake restores it next session. At 10:00 with 15
		/// minutes, the end is 10:15 and the text reads 00:14:59 a second later.
		/// </summary>
		public void AddTimeIndia()
		{
				//state
				DateTime result = DateTime.Now;
				
				
				result = result.AddMinutes(indiaTimeAdd); //add minute time for this to be done.
				
				indiaDate = result;
				
				PlayerPrefs.SetString(INDIA_DATE, result.ToBinary().ToString());

		}

	 public void AddTimeUk()
		{
				//state
				DateTime result = DateTime.Now;
				
				
				result = result.AddMinutes(ukTimeAdd); //add minute time for this to be done.
				
				ukDate = result;
				
				PlayerPrefs.SetString(UK_DATE, result.ToBinary().ToString());
				
		}


		public void AnimateIndia(  )
		{
				
				// Needs a DOTweenAnimation component on the same GameObject as the countdown text.
				indiaCoolDownText.GetComponent<DOTweenAnimation>().DOPlay();
		}

		public void AnimateUk(  )
		{
				
				ukCoolDownText.GetComponent<DOTweenAnimation>().DOPlay();
		}
		

		/// <summary>
		/// Shows the India active marker and its arrows, makes every shared button non-interactable
		/// and hides India's route buttons. Nothing in this class turns them back on.
		/// </summary>
		public void DisableButtonsForIndia()
		{
				indiaActive.SetActive(true);
				indiaDisabled.SetActive(false);

				foreach(Button b in ButtonsDisable)
				{
						b.interactable = false;
				}

				foreach(GameObject g in indiaRoutesButtons)
				{
						g.SetActive(false);
				}

				indiaArrowMap.SetActive(true);
				indiaArrowPopup.SetActive(true);
		}


		public void DisableButtonsForUk()
		{
				ukActive.SetActive(true);
				ukDisabled.SetActive(false);
				
				foreach(Button b in ButtonsDisable)
				{
						b.interactable = false;
				}
				
				foreach(GameObject g in ukRoutesButtons)
				{
						g.SetActive(false);
				}
				
				ukArrowMap.SetActive(true);
				ukArrowPopup.SetActive(true);
		}
		


		/// <summary>
		/// The fly button is disabled first to block repeated taps. The cooldown is saved before
		/// the load starts.
		/// </summary>
		public void flyIndia()
		{
				indiaFlyButton.interactable = false;

				AddTimeIndia();

				//Init

				//set continue const
				if(PlayerPrefs.GetInt("activeMissions",1) < 1)
				{
						PlayerPrefs.SetInt("activeMissions",1);
				}
				
				// activeMissions is a 1-based mission number, clamped to at least 1 just above, so
				// activeMissions - 1 is a valid lower index into structToUse. For example,
				// activeMissions 3 reads structToUse[2]. minmoney is that entry's flyCost / 10
				// using integer division, so 1255 gives 125.
				PlayerPrefs.SetInt("continueprice",DataBaseXML.instane.structToUse[PlayerPrefs.GetInt("activeMissions",1) - 1].continueCost);
				
				//set min money to loose
				PlayerPrefs.SetInt("minmoney",DataBaseXML.instane.structToUse[PlayerPrefs.GetInt("activeMissions",1) - 1].flyCost / 10);
				
				//flight path
				PlayerPrefs.SetFloat("divide",3);
				// Route parameters go under shared PlayerPrefs keys, so each launch overwrites
				// whatever the previous route stored.
				PlayerPrefs.SetFloat("finalhight",0.39f);
				PlayerPrefs.SetFloat("gearsmoke",2.5f);
				PlayerPrefs.SetFloat("minspeed",695);
				PlayerPrefs.SetFloat("maxspeed",1580);
				
				//landing path
				PlayerPrefs.SetInt("passnum",150);
				PlayerPrefs.SetFloat("readytodec",5613);
				
				PlayerPrefs.SetFloat("radio1start",1000);
				PlayerPrefs.SetFloat("radio1end",1500);
				
				PlayerPrefs.SetFloat("radio2start",5613);
				PlayerPrefs.SetFloat("radio2end",6113);
				
				PlayerPrefs.SetInt("sickAfterRadio",30);
				
				PlayerPrefs.SetInt("great",125);
				PlayerPrefs.SetInt("ok",50);
				
				//rating
				PlayerPrefs.SetFloat("flightTime",8.5f);
				PlayerPrefs.SetFloat("moneyMulti",DataBaseXML.instane.structToUse[PlayerPrefs.GetInt("activeMissions",1) - 1].multiplier);
				
				//food dispenser
				PlayerPrefs.SetFloat("foodStart",3000);
				PlayerPrefs.SetFloat("foodend",3500);
				
				PlayerPrefs.SetInt("sicknum",5);
				
				//end of run way
				PlayerPrefs.SetFloat("startrunway",6813);
				PlayerPrefs.SetFloat("endrunway",7353);
				
				//number of turbelence zones
				PlayerPrefs.SetInt("turbnum",2);
				
				//turbelence areas
				PlayerPrefs.SetFloat("turb1start",1500);
				PlayerPrefs.SetFloat("turb1end",2700);
				
				PlayerPrefs.SetFloat("turb2start",3600);
				PlayerPrefs.SetFloat("turb2end",5000);
				
				// India uses two turbulence zones (turbnum 2). Zones 3 and 4 are zeroed so values
				// left by another route don't carry over.
				PlayerPrefs.SetFloat("turb3start",0);
				PlayerPrefs.SetFloat("turb3end",0);
				
				PlayerPrefs.SetFloat("turb4start",0);
				PlayerPrefs.SetFloat("turb4end",0);
				
				//fuel
				PlayerPrefs.SetFloat("speed",2500);
				PlayerPrefs.SetFloat("fueldis",3726);
				
				//engine sound
				PlayerPrefs.SetFloat("soundpitch",0.005f);
				PlayerPrefs.SetInt("speedadd",5);
				
				
				//background speed
				PlayerPrefs.SetFloat("speedmove",8);
				PlayerPrefs.SetFloat("backstartmove",6463);
				
				//backgorund limits
				PlayerPrefs.SetFloat("backgroundlim",8.3f);
				PlayerPrefs.SetFloat("foregroundlim",8.3f);
				
				//背景追加
				PlayerPrefs.SetFloat("citymove",23);
				
				
				// The whatlevel value and the StartLoad argument are the same string and need
				// changing together.
				PlayerPrefs.SetString("whatlevel","india - indonezia - reward");
				PlayerPrefs.SetString("nameForStars","indiaindoneziareward");

				LoadingManager.instance.StartLoad("india - indonezia - reward");

		}

		public void CloseIndiaPopup()
		{
				indiaPopup.gameObject.SetActive(false);
		}

		/// <summary>
		/// Mirrors flyIndia with UK values. It uses three turbulence zones and zeroes zone 4.
		/// </summary>
		public void flyUk()
		{
				ukFlyButton.interactable = false;

				AddTimeUk();
				
				
				//Init
				
				//set continue const
				if(PlayerPrefs.GetInt("activeMissions",1) < 1)
				{
						PlayerPrefs.SetInt("activeMissions",1);
				}
				
				PlayerPrefs.SetInt("continueprice",DataBaseXML.instane.structToUse[PlayerPrefs.GetInt("activeMissions",1) - 1].continueCost);
				
				//set min money to loose
				PlayerPrefs.SetInt("minmoney",DataBaseXML.instane.structToUse[PlayerPrefs.GetInt("activeMissions",1) - 1].flyCost / 10);
				
				//flight path
				PlayerPrefs.SetFloat("divide",3);
				PlayerPrefs.SetFloat("finalhight",0.39f);
				PlayerPrefs.SetFloat("gearsmoke",2.5f);
				PlayerPrefs.SetFloat("minspeed",825);
				PlayerPrefs.SetFloat("maxspeed",1900);
				
				//landing path
				PlayerPrefs.SetInt("passnum",280);
				PlayerPrefs.SetFloat("readytodec",10210);
				
				PlayerPrefs.SetFloat("radio1start",1000);
				PlayerPrefs.SetFloat("radio1end",1500);
				
				PlayerPrefs.SetFloat("radio2start",10210);
				PlayerPrefs.SetFloat("radio2end",11800);
				
				PlayerPrefs.SetInt("sickAfterRadio",50);
				
				PlayerPrefs.SetInt("great",220);
				PlayerPrefs.SetInt("ok",100);
				
				//rating
				PlayerPrefs.SetFloat("flightTime",7.5f);
				PlayerPrefs.SetFloat("moneyMulti",DataBaseXML.instane.structToUse[PlayerPrefs.GetInt("activeMissions",1) - 1].multiplier);
				
				//food dispenser
				PlayerPrefs.SetFloat("foodStart",6000);
				PlayerPrefs.SetFloat("foodend",6800);
				
				PlayerPrefs.SetInt("sicknum",5);
				
				//end of run way
				PlayerPrefs.SetFloat("startrunway",12010);
				PlayerPrefs.SetFloat("endrunway",12550);
				
				//number of turbelence zones
				PlayerPrefs.SetInt("turbnum",3);
				
				//turbelence areas
				PlayerPrefs.SetFloat("turb1start",2000);
				PlayerPrefs.SetFloat("turb1end",3000);
				
				PlayerPrefs.SetFloat("turb2start",4000);
				PlayerPrefs.SetFloat("turb2end",4800);
				
				PlayerPrefs.SetFloat("turb3start",7000);
				PlayerPrefs.SetFloat("turb3end",9800);
				
				PlayerPrefs.SetFloat("turb4start",0);
				PlayerPrefs.SetFloat("turb4end",0);
				
				//fuel
				PlayerPrefs.SetFloat("speed",3000);
				PlayerPrefs.SetFloat("fueldis",6300);
				
				//engine sound
				PlayerPrefs.SetFloat("soundpitch",0.004f);
				PlayerPrefs.SetInt("speedadd",5);
				
				
				//background speed
				PlayerPrefs.SetFloat("speedmove",5);
				PlayerPrefs.SetFloat("backstartmove",11700);
				
				//backgorund limits
				PlayerPrefs.SetFloat("backgroundlim",8.3f);
				PlayerPrefs.SetFloat("foregroundlim",8.3f);
				
				//背景追加
				PlayerPrefs.SetFloat("citymove",26);
				
				
				
				PlayerPrefs.SetString("whatlevel","uk - usa - reward");
				PlayerPrefs.SetString("nameForStars","ukusareward");

				LoadingManager.instance.StartLoad("uk - usa - reward");

		}
		
		public void CloseUkPopup()
		{
				ukPopup.gameObject.SetActive(false);
		}

		/// <summary>
		/// TotalSeconds &lt;= 0 shows "Ready". Otherwise the text uses the Hours, Minutes and
		/// Seconds components, so 14 min 5 s left reads "00:14:05". Hours is the 0–23 hour
		/// component, so whole days are not shown.
		/// </summary>
		void Update()
		{
				if(indiaActiveFlag)
				{
						indiaCooldownDifference = indiaDate.Subtract(DateTime.Now);
						
						if( indiaCooldownDifference.TotalSeconds <= 0)
						{
								
								indiaCoolDownText.text = "Ready";
								
						}
						else
						{
								indiaCoolDownText.text = indiaCooldownDifference.Hours.ToString("00")+":"+indiaCooldownDifference.Minutes.ToString("00")+":"+indiaCooldownDifference.Seconds.ToString("00");
								
						}
				}

				if(ukActiveFlag)
				{
						ukCooldownDifference = ukDate.Subtract(DateTime.Now);
						
						if( ukCooldownDifference.TotalSeconds <= 0)
						{
								
								ukCoolDownText.text = "Ready";
								
						}
						else
						{
								ukCoolDownText.text = ukCooldownDifference.Hours.ToString("00")+":"+ukCooldownDifference.Minutes.ToString("00")+":"+ukCooldownDifference.Seconds.ToString("00");
								
						}
				}

		}

}
