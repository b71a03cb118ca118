/*
 * Sets up in-app purchasing through the Prime31 IAP plugin and turns successful consumable
 * purchases into saved game rewards. Awake publishes the singleton and initializes the plugin, and
 * Start keeps the object alive across scenes and asks the store for product data, which lands in
 * inventory. StartPurcahse sends a product id to the store. On success, AddProduct writes
 * PlayerPrefs keys for money, unlocks and ad removal, refreshes scene UI where the branch does so,
 * and logs an analytics event with a snapshot of player stats.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Prime31;
using UnityEngine;
using UnityEngine.UI;



public class Prime31IAPManager : MonoBehaviour
{
		/// <summary>
		/// Assigned in Awake, so it is null until this component's Awake has run, and a second
		/// instance's Awake would overwrite it.
		/// </summary>
		public static Prime31IAPManager instance;

		/// <summary>
		/// Store product ids. The same constants are the case labels in AddProduct, so renaming one
		/// changes which reward branch a purchase reaches.
		/// </summary>
		public const string MONEY_2000 = "money2000";
		public const string MONEY_10000 = "money10000";
		public const string MONEY_100000 = "money100000";
		public const string MONEY_500000 = "money500000";
		
		
		public const string Special_1 = "special_1";
		public const string Special_2 = "special_2";
		public const string Special_3 = "special_3";
		public const string Special_4 = "special_4";
		public const string Special_5 = "special_5";
		public const string Special_6 = "special_6";
		public const string Special_7 = "special_7";
		public const string Special_8 = "special_8";
		public const string Special_9 = "special_9";
		public const string Special_10 = "special_10";	

		public const string PACK_1 = "pack_1";



		/// <summary>
		/// Filled asynchronously by the request made in Start. It stays null until the store
		/// answers.
		/// </summary>
		public List<IAPProduct> inventory;


		void Awake()
		{
				instance = this;

				string key = "YOUR_GOOGLE_PLAY_LICENSE_PUBLIC_KEY";

				// Runs in Awake so the plugin is initialized before Start issues its product
				// request.
				Prime31.IAP.init( key );

		}
		
		void Start ()
		{
				// Keeps the singleton and any pending purchase callbacks tied to this object
				// across scene loads.
				DontDestroyOnLoad( this.gameObject );
				
				RequestProductData ( delegate (List<IAPProduct> list ) 
				                    {
						inventory = list;
				});
		}

		/// <summary>
		/// The callback is optional. With null, the product list is only logged.
		/// </summary>
		public void RequestProductData (System.Action<List<IAPProduct>> callback = null)
		{
				
				// Both arrays list the same ids in the same order. A product added to one list
				// needs adding to the other.
				string[] androidKeys = new string[] {	MONEY_2000, MONEY_10000, MONEY_100000, MONEY_500000,
						Special_1, Special_2, Special_3,
						Special_4, Special_5, Special_6,
						Special_7, Special_8, Special_9,
						Special_10, PACK_1};
				
				string[] productKeys = new string[] {	MONEY_2000, MONEY_10000, MONEY_100000, MONEY_500000,
						Special_1, Special_2, Special_3,
						Special_4, Special_5, Special_6,
						Special_7, Special_8, Special_9,
						Special_10, PACK_1};
				
				IAP.requestProductData (productKeys, androidKeys, delegate(List<IAPProduct> productList)
				                        {
						
						// fire the callback if we have one
						if (callback != null)
								callback (productList);

						// These logs run after the callback, so an exception thrown inside the
						// callback skips them.
						Debug.Log ("Product list received");
						Utils.logObject (productList);
				});
				
		}

		/// <summary>
		/// Restored ids are only logged. No reward branch is run for them.
		/// </summary>
		public void RetorePurchase()
		{
				IAP.restoreCompletedTransactions(delegate(string productId)
				                                 {
						Debug.Log("restored purchased product: " + productId);
				});
		}

		/// <summary>
		/// The result arrives later through the delegate. Only didSucceed == true reaches
		/// AddProduct, and failures just log the error text.
		/// </summary>
		public void StartPurcahse(string productId)
		{
				IAP.purchaseConsumableProduct(productId, delegate(bool didSucceed, string error)
				                              {
						
						Debug.Log("purchasing product " + productId + " result: " + didSucceed);

						if(!didSucceed){

								Debug.Log("purchase error: " + error);

						}else{

								AddProduct(productId);
						}

				});
		}

		/// <summary>
		/// An sku that matches no case saves nothing and sends no analytics event.
		/// </summary>
		void AddProduct(string sku)
		{ 
				Debug.Log("recive product: "+ sku);

				
				// The stats snapshot is taken before the switch changes any value, so analytics
				// see pre-purchase numbers. For example, with money 3000, buying MONEY_2000 logs
				// currentMoney "3000" while the saved balance becomes 13000. Missing keys fall
				// back to the given defaults, such as tier 1 and activeMissions 1.
				Dictionary<string, string> param = new Dictionary<string, string> ();
				param.Add ("currentFlightHours", PlayerPrefs.GetFloat("time",0).ToString());
				param.Add ("currentMoney", PlayerPrefs.GetInt("money",0).ToString());
				param.Add ("maxTierUnlocked", PlayerPrefs.GetInt("tier",1).ToString());
				param.Add ("currentActiveMissions", PlayerPrefs.GetInt("activeMissions",1).ToString());
				param.Add ("totalRealMoneySpent", PlayerPrefs.GetInt("moneySpent",0).ToString());
				param.Add ("sessionNum", PlayerPrefs.GetInt("session",0).ToString());
				

				switch(sku)
				{
				
				case MONEY_2000:

						
						// GetInt without a default returns 0 for a missing key, so a first
						// purchase starts from 0.
						PlayerPrefs.SetInt("money",PlayerPrefs.GetInt("money") + 10000);
					
						PlayerPrefs.SetInt("noads",1);
						
						// The balance text is refreshed only outside the "map" scene and only when
						// logicS.instance exists. The other money branches don't touch the UI
						// here.
						if(Application.loadedLevelName != "map" && logicS.instance != null)
								logicS.instance.MymoneyTxt.text = PlayerPrefs.GetInt("money").ToString();

						// moneySpent grows by a fixed whole number per product: 1, 5, 25 or 50 for
						// the money packs, 1 to 5 for the specials and 5 for PACK_1. Buying
						// MONEY_10000 and then Special_3 adds 5 + 2 = 7.
						PlayerPrefs.SetInt("moneySpent",PlayerPrefs.GetInt("moneySpent",0) + 1);



						// The indexer adds the key to this call's fresh dictionary, and only the
						// branch that runs adds its extra fields.
						param["packAmount"] = "10000";
						AnalyticsManager.LogEvent("moneyPackPurchase",param);
						
						break;
						
				case MONEY_10000:



						PlayerPrefs.SetInt("money",PlayerPrefs.GetInt("money") + 50000);
					
						PlayerPrefs.SetInt("noads",1);

						PlayerPrefs.SetInt("moneySpent",PlayerPrefs.GetInt("moneySpent",0) + 5);


						param["packAmount"] = "50000";
						AnalyticsManager.LogEvent("moneyPackPurchase",param);

						break;
						
				case MONEY_100000:


						PlayerPrefs.SetInt("money",PlayerPrefs.GetInt("money") + 400000);
					
						PlayerPrefs.SetInt("noads",1);

						PlayerPrefs.SetInt("moneySpent",PlayerPrefs.GetInt("moneySpent",0) + 25);


						param["packAmount"] = "400000";
						AnalyticsManager.LogEvent("moneyPackPurchase",param);

						break;
						
				case MONEY_500000:


						PlayerPrefs.SetInt("money",PlayerPrefs.GetInt("money") + 1250000);

						PlayerPrefs.SetInt("noads",1);



						PlayerPrefs.SetInt("moneySpent",PlayerPrefs.GetInt("moneySpent",0) + 50);
						

						param["packAmount"] = "1250000";
						AnalyticsManager.LogEvent("moneyPackPurchase",param);

						break;
				
						
				// Each special branch saves its own specialN flag. On the "map" scene it then
				// calls arrangeIcons on the Main Camera's missionScript so the icons are
				// rearranged right away.
				case Special_1:
						
						PlayerPrefs.SetInt("special1",1);

						PlayerPrefs.SetInt("noads",1);

						PlayerPrefs.SetInt("moneySpent",PlayerPrefs.GetInt("moneySpent",0) + 1);

						
						if(Application.loadedLevelName == "map")GameObject.Find("Main Camera").GetComponent<missionScript>().arrangeIcons();

						// Price and name are fixed strings in the analytics payload and are not
						// read from the store's product data.
						param["missionPrice"] = "0.99";
						param["missionName"] = "Special1";

						
						AnalyticsManager.LogEvent("missionPurchase",param);
						
						break;
						
				case Special_2:
						
						PlayerPrefs.SetInt("special2",1);

						PlayerPrefs.SetInt("noads",1);

						PlayerPrefs.SetInt("moneySpent",PlayerPrefs.GetInt("moneySpent",0) + 1);

						if(Application.loadedLevelName == "map")GameObject.Find("Main Camera").GetComponent<missionScript>().arrangeIcons();

						param["missionPrice"] = "0.99";
						param["missionName"] = "Special2";

						
						AnalyticsManager.LogEvent("missionPurchase",param);

						break;
						
				case Special_3:
						
						PlayerPrefs.SetInt("special3",1);

						PlayerPrefs.SetInt("noads",1);

						PlayerPrefs.SetInt("moneySpent",PlayerPrefs.GetInt("moneySpent",0) + 2);

						if(Application.loadedLevelName == "map")GameObject.Find("Main Camera").GetComponent<missionScript>().arrangeIcons();

						param["missionPrice"] = "1.99";
						param["missionName"] = "Special3";

						
						AnalyticsManager.LogEvent("missionPurchase",param);

						break;
						
				case Special_4:
						
						PlayerPrefs.SetInt("special4",1);

						PlayerPrefs.SetInt("noads",1);

						PlayerPrefs.SetInt("moneySpent",PlayerPrefs.GetInt("moneySpent",0) + 2);

						if(Application.loadedLevelName == "map")GameObject.Find("Main Camera").GetComponent<missionScript>().arrangeIcons();

						param["missionPrice"] = "1.99";
						param["missionName"] = "Special4";

						AnalyticsManager.LogEvent("missionPurchase",param);
						break;
						
				case Special_5:
						
						PlayerPrefs.SetInt("special5",1);

						PlayerPrefs.SetInt("noads",1);

						PlayerPrefs.SetInt("moneySpent",PlayerPrefs.GetInt("moneySpent",0) + 3);


						if(Application.loadedLevelName == "map")GameObject.Find("Main Camera").GetComponent<missionScript>().arrangeIcons();

						param["missionPrice"] = "2.99";
						param["missionName"] = "Special5";

						
						AnalyticsManager.LogEvent("missionPurchase",param);	
						break;
						
				case Special_6:
						
						PlayerPrefs.SetInt("special6",1);

						PlayerPrefs.SetInt("noads",1);

						PlayerPrefs.SetInt("moneySpent",PlayerPrefs.GetInt("moneySpent",0) + 3);


						if(Application.loadedLevelName == "map")GameObject.Find("Main Camera").GetComponent<missionScript>().arrangeIcons();

						param["missionPrice"] = "2.99";
						param["missionName"] = "Special6";

						AnalyticsManager.LogEvent("missionPurchase",param);
						break;
						
				case Special_7:
						
						PlayerPrefs.SetInt("special7",1);

						PlayerPrefs.SetInt("noads",1);

						PlayerPrefs.SetInt("moneySpent",PlayerPrefs.GetInt("moneySpent",0) + 4);

						if(Application.loadedLevelName == "map")GameObject.Find("Main Camera").GetComponent<missionScript>().arrangeIcons();

						param["missionPrice"] = "3.99";
						param["missionName"] = "Special7";

						AnalyticsManager.LogEvent("missionPurchase",param);
						break;
						
				case Special_8:
						
						
						PlayerPrefs.SetInt("special8",1);

						PlayerPrefs.SetInt("noads",1);

						PlayerPrefs.SetInt("moneySpent",PlayerPrefs.GetInt("moneySpent",0) + 4);

						if(Application.loadedLevelName == "map")GameObject.Find("Main Camera").GetComponent<missionScript>().arrangeIcons();

						param["missionPrice"] = "3.99";
						param["missionName"] = "Special8";

						AnalyticsManager.LogEvent("missionPurchase",param);
						break;
						
				case Special_9:
						
				
						
						PlayerPrefs.SetInt("special9",1);

						PlayerPrefs.SetInt("noads",1);

						PlayerPrefs.SetInt("moneySpent",PlayerPrefs.GetInt("moneySpent",0) + 5);

						if(Application.loadedLevelName == "map")GameObject.Find("Main Camera").GetComponent<missionScript>().arrangeIcons();

						param["missionPrice"] = "4.99";
						param["missionName"] = "Special9";

						AnalyticsManager.LogEvent("missionPurchase",param);
						break;
						
				case Special_10:
						
						PlayerPrefs.SetInt("special10",1);

						PlayerPrefs.SetInt("noads",1);

						PlayerPrefs.SetInt("moneySpent",PlayerPrefs.GetInt("moneySpent",0) + 5);

						if(Application.loadedLevelName == "map")GameObject.Find("Main Camera").GetComponent<missionScript>().arrangeIcons();

						param["missionPrice"] = "4.99";
						param["missionName"] = "Special10";


						AnalyticsManager.LogEvent("missionPurchase",param);
						break;

						
				// PACK_1 sets several rewards in one step: the special4 flag, 50000 money (default
				// 0 when unset), redunlock, noads and pack1Finish.
				case PACK_1:	

						PlayerPrefs.SetInt("special4",1);
						
						PlayerPrefs.SetInt("money",PlayerPrefs.GetInt("money",0) + 50000);
						
						PlayerPrefs.SetInt("redunlock",1);

						PlayerPrefs.SetInt("noads",1);

						PlayerPrefs.SetInt("pack1Finish",1);

						PlayerPrefs.SetInt("moneySpent",PlayerPrefs.GetInt("moneySpent",0) + 5);

					
						// The pack button is hidden, and pack1Active cleared, only when a
						// PackManager exists in the current scene.
						if(PackManager.instance != null)
						{

								PackManager.instance.Pack1Button.gameObject.SetActive(false);
								PackManager.instance.pack1Active = false;

						}
						// PACK_1 logs the "purchase" event with productName instead of a
						// packAmount or mission fields.
						param["productName"] = "Pack1";
						AnalyticsManager.LogEvent("purchase",param);
						break;
						
				}

		}
}
