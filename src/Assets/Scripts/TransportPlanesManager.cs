/*
 * Owns the plane catalogue and the player's owned fleet. Awake builds one TransportPlane per model
 * from AirlineDataBase prices and the serialized sprites and speeds, then rebuilds the owned array
 * from PlayerPrefs. The saved data is a slot count plus, for each slot, an owned flag and a model
 * name. Buying and selling change the "money" pref, write the slot's flags and rebuild the array.
 * A separate per-slot busy flag is what FlightsManager checks before launching a flight.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using Object = UnityEngine.Object;

public class TransportPlanesManager : MonoBehaviour
{

    /// <summary>
    /// Assigned in Awake so that FlightsManager's Start can reach it.
    /// </summary>
    public static TransportPlanesManager instance;

    /// <summary>
    /// Owned-slot count; it is the highest owned slot + 1, not the number of planes owned.
    /// </summary>
    public const string OWEND_PLANES_NUM = "ownedPlaneNum";
    public const string CURRENT_PLANES_SPOTS = "currentPlaneSpots";
    /// <summary>
    /// Slot keys combine these constants with a slot number. Slot 2's owned flag is
    /// "planeOwnedtransportPlaneIndex2", its model name "transportPlaneNametransportPlaneIndex2",
    /// and its busy flag "transportPlaneIndex2transportPlaneActive".
    /// </summary>
    public const string TRANSPORT_PLANE_INDEX = "transportPlaneIndex";

    public const string TRANSPORT_PLANE_NAME = "transportPlaneName";
    public const string TRANSPORT_PLANE_ACTIVE = "transportPlaneActive";
	public const string PLANE_OWNED = "planeOwned";

    //dictionary for initializing planes by parameter
    Dictionary<TransportPlane.PLANE_TYPE, TransportPlane> planesDic;

    //list for holding owned planes by index (key is used to map to planes_manager key) 
    TransportPlane[] planes;

    /// <summary>
    /// Indexed 0 to 10 in catalogue order by InitPlaneDic, so it needs at least eleven entries;
    /// planeSpeeds below has the same requirement.
    /// </summary>
    [SerializeField]
    private Sprite[] planeSprites;

    //instance of static DB for reqiested planes info
    static Dictionary<String, int> db;

    //maximum numver of plane shop holds
    private int maxPlanes;
    //current opened plane spots in shop
    private int currentSpots;
    //owned planes, should be saved in playerprefs
    private int currentOwendPlaes;

    [SerializeField]
    private float[] planeSpeeds;

    /// <summary>
    /// A sale refunds 20% of the model price, so a plane priced 1000 returns 200.
    /// </summary>
    private float sellPriceMulti = .2f;

    void Awake()
    {
        instance = this;
        // The catalogue must exist before InitPlanes, which looks every owned slot up in it.
        InitPlaneDic();
        currentSpots = PlayerPrefs.GetInt(CURRENT_PLANES_SPOTS, 0);
        currentOwendPlaes = PlayerPrefs.GetInt(OWEND_PLANES_NUM, 0);
        InitPlanes();
    }

    public void AddPlaneSlots(int adding)
    {
        // Only changes the in-memory count; no PlayerPrefs write happens here.
        currentSpots += adding;
    }
    /// <summary>
    /// Returns the catalogue object for the slot. A slot below the count that is not owned returns
    /// null, and an index at or past the count throws IndexOutOfRangeException.
    /// </summary>
    public TransportPlane GetPlaneOrderTypeByIndex(int i){return planes [i];}
    //initialize plane by index from database
    private void InitPlaneDic()
    {
        planesDic = new Dictionary<TransportPlane.PLANE_TYPE, TransportPlane>();

        // Arguments in order: unlock kind, model, amount needed, capacity, fuel, sprite, price,
        // order index, speed. DASH is unlocked by HOURS with 0 needed and seats 40.
        planesDic.Add(
            TransportPlane.PLANE_TYPE.DASH,
            new TransportPlane(
              TransportPlane.UNLOCK_ENUM.HOURS,
              TransportPlane.PLANE_TYPE.DASH,
              0,
              40,
              0,
              planeSprites[0],
              AirlineDataBase.instance.planesStructToUse.priceDash,
              0,
            planeSpeeds[0]
            )
        );
        planesDic.Add(
            TransportPlane.PLANE_TYPE.DC93,
            new TransportPlane(
              TransportPlane.UNLOCK_ENUM.MISSION,
              TransportPlane.PLANE_TYPE.DC93,
              1,
              100,
              0,
              planeSprites[1],
              AirlineDataBase.instance.planesStructToUse.priceDC93,
              1,
            planeSpeeds[1]
            )
        );
        planesDic.Add(
            TransportPlane.PLANE_TYPE.B707,
            new TransportPlane(
              TransportPlane.UNLOCK_ENUM.TIER,
              TransportPlane.PLANE_TYPE.B707,
              2,
              200,
              0,
              planeSprites[2],
              AirlineDataBase.instance.planesStructToUse.priceB707,
              2,
            planeSpeeds[2]
            )
        );
        planesDic.Add(
            TransportPlane.PLANE_TYPE.B727,
            new TransportPlane(
              TransportPlane.UNLOCK_ENUM.MISSION,
              TransportPlane.PLANE_TYPE.B727,
              3,
              200,
              0,
              planeSprites[3],
              AirlineDataBase.instance.planesStructToUse.priceB727,
              3,
            planeSpeeds[3]
            )
        );
        planesDic.Add(
            TransportPlane.PLANE_TYPE.A320,
            new TransportPlane(
              TransportPlane.UNLOCK_ENUM.HOURS,
              TransportPlane.PLANE_TYPE.A320,
              100,
              150,
              0,
              planeSprites[4],
              AirlineDataBase.instance.planesStructToUse.priceA320,
              4,
            planeSpeeds[4]
            )
        );
        planesDic.Add(
            TransportPlane.PLANE_TYPE.B737,
            new TransportPlane(
              TransportPlane.UNLOCK_ENUM.MISSION,
              TransportPlane.PLANE_TYPE.B737,
              5,
              200,
              0,
              planeSprites[5],
              AirlineDataBase.instance.planesStructToUse.priceB737,
              5,
            planeSpeeds[5]
            )
        );
        planesDic.Add(
            TransportPlane.PLANE_TYPE.A330,
            new TransportPlane(
              TransportPlane.UNLOCK_ENUM.TIER,
              TransportPlane.PLANE_TYPE.A330,
              3,
              350,
              0,
              planeSprites[6],
              AirlineDataBase.instance.planesStructToUse.priceA330,
              6,
            planeSpeeds[6]
            )
        );
        planesDic.Add(
            TransportPlane.PLANE_TYPE.B757,
            new TransportPlane(
              TransportPlane.UNLOCK_ENUM.HOURS,
              TransportPlane.PLANE_TYPE.B757,
              300,
              280,
              0,
              planeSprites[7],
              AirlineDataBase.instance.planesStructToUse.priceB757,
              7,
            planeSpeeds[7]
            )
        );
        planesDic.Add(
            TransportPlane.PLANE_TYPE.B787,
            new TransportPlane(
              TransportPlane.UNLOCK_ENUM.MISSION,
              TransportPlane.PLANE_TYPE.B787,
              8,
              200,
              0,
              planeSprites[8],
              AirlineDataBase.instance.planesStructToUse.priceB787,
              8,
            planeSpeeds[8]
            )
        );
        planesDic.Add(
            TransportPlane.PLANE_TYPE.B747,
            new TransportPlane(
              TransportPlane.UNLOCK_ENUM.TIER,
              TransportPlane.PLANE_TYPE.B747,
              4,
              450,
              0,
              planeSprites[9],
              AirlineDataBase.instance.planesStructToUse.priceB747,
              9,
            planeSpeeds[9]
            )
        );
        planesDic.Add(
            TransportPlane.PLANE_TYPE.A380,
            new TransportPlane(
              TransportPlane.UNLOCK_ENUM.MISSION,
              TransportPlane.PLANE_TYPE.A380,
              9,
              550,
              0,
              planeSprites[10],
              AirlineDataBase.instance.planesStructToUse.priceA380,
              10,
            planeSpeeds[10]
            )
        );
    }

    //for remapping string to enum
    private TransportPlane.PLANE_TYPE GetTypeFromString(string n)
    {
        // Any unrecognised string falls back to DASH, so a misspelt saved name loads or buys a
        // DASH.
        switch (n)
        {
            case "DASH":
                return TransportPlane.PLANE_TYPE.DASH;
            case "DC93":
                return TransportPlane.PLANE_TYPE.DC93;
            case "B707":
                return TransportPlane.PLANE_TYPE.B707;
            case "B727":
                return TransportPlane.PLANE_TYPE.B727;
            case "A320":
                return TransportPlane.PLANE_TYPE.A320;
            case "B737":
                return TransportPlane.PLANE_TYPE.B737;
            case "A330":
                return TransportPlane.PLANE_TYPE.A330;
            case "B757":
                return TransportPlane.PLANE_TYPE.B757;
            case "B787":
                return TransportPlane.PLANE_TYPE.B787;
            case "B747":
                return TransportPlane.PLANE_TYPE.B747;
            case "A380":
                return TransportPlane.PLANE_TYPE.A380;
            default:
                return TransportPlane.PLANE_TYPE.DASH;
        }
    }

    //Adds owned planes to private arrray
    private void InitPlanes()
    {
        // Length equals the saved count, so owning slots 0 and 3 gives a length-4 array with null
        // at 1 and 2. Owned slots sharing a model hold the same TransportPlane object.
        planes = new TransportPlane[currentOwendPlaes];

        for (int i = 0; i < currentOwendPlaes; i++)
        {
            if (PlayerPrefs.GetInt((PLANE_OWNED + TRANSPORT_PLANE_INDEX) + i, 0) == 1)
            {
                //get plane from planes_manger with key string from playerPrefs
                string name = PlayerPrefs.GetString((TRANSPORT_PLANE_NAME + TRANSPORT_PLANE_INDEX) + i.ToString(), "DASH");
                TransportPlane.PLANE_TYPE planeType = GetTypeFromString(name);
                TransportPlane thisPlane;
                // The lookup always succeeds, because GetTypeFromString returns one of the eleven
                // types and all eleven are in planesDic.
                planesDic.TryGetValue(planeType, out thisPlane);
                planes[i] = thisPlane;
            }
        }
    }

    public void PlaneAtIndexNowAvailable(int i)
    {
        // Clears the busy flag; IsPlaneAtIndexAvailable treats 0 and a never-written key alike as
        // free.
        PlayerPrefs.SetInt(TRANSPORT_PLANE_INDEX + i + TRANSPORT_PLANE_ACTIVE, 0);
    }
    public void PlaneAtIndexNotAvailable(int i)
    {
        PlayerPrefs.SetInt(TRANSPORT_PLANE_INDEX + i + TRANSPORT_PLANE_ACTIVE, 1);
    }
    public bool IsPlaneAtIndexAvailable(int i)
    {
        if (PlayerPrefs.GetInt(TRANSPORT_PLANE_INDEX + i + TRANSPORT_PLANE_ACTIVE, 0) == 0)
        {
            return true;
        }
        return false;
    }

    private void AddPlaneToListOwnedIndex(int index)
    {
        // Only grows the count: with a count of 2, buying into slot 5 makes it 6, while buying
        // into slot 1 leaves it at 2.
        currentOwendPlaes = Mathf.Max(currentOwendPlaes, index + 1);
        PlayerPrefs.SetInt(OWEND_PLANES_NUM, currentOwendPlaes);
        InitPlanes();
    }

    private void RemovePlaneFromListOwnedIndex(int index)
    {
        // Trims unowned slots off the top. With slots 0 and 3 owned and a count of 4, selling slot
        // 3 walks down past slots 3, 2 and 1 and stops at 0, leaving a count of 1.
        while (currentOwendPlaes > 0 && PlayerPrefs.GetInt((PLANE_OWNED + TRANSPORT_PLANE_INDEX) + (currentOwendPlaes - 1), 0) != 1)
            currentOwendPlaes--;
        PlayerPrefs.SetInt(OWEND_PLANES_NUM, currentOwendPlaes);
        InitPlanes();
    }

    //returns true if plane has bought succesfully, false otherwise
    public bool BuyPlane(string name, int index)
    {
        TransportPlane.PLANE_TYPE type;
        type = GetTypeFromString(name);

        TransportPlane thisPlane;
        planesDic.TryGetValue(type, out thisPlane);

        // The catalogue lookup always finds the model, so thisPlane is not null here. Money
        // missing from PlayerPrefs reads as 0.
        if (PlayerPrefs.GetInt("money", 0) >= thisPlane.GetPrice())
        {
            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money", 0) - thisPlane.GetPrice());

            // The owned flag and name are written before AddPlaneToListOwnedIndex so its
            // InitPlanes rebuild sees the new plane.
            PlayerPrefs.SetInt((PLANE_OWNED + TRANSPORT_PLANE_INDEX) + index.ToString(), 1);

            PlayerPrefs.SetString((TRANSPORT_PLANE_NAME + TRANSPORT_PLANE_INDEX) + index.ToString(), name);

            AddPlaneToListOwnedIndex(index);

            return true;
        }
        else //kind of redundant since you can buy/sell only from within the same menu (final step)
        {
            return false;
        }
    }

    public void SellPlane(int index)
    {
        // A plane marked busy by an ongoing flight is not sold, and nothing is reported.
        if (IsPlaneAtIndexAvailable(index))
        {
            PlayerPrefs.SetInt((PLANE_OWNED + TRANSPORT_PLANE_INDEX) + index.ToString(), 0);

            // planes[index] still holds the sold plane here, because the array is only rebuilt in
            // the next step.
            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money", 0) + (int)((float)planes[index].GetPrice() * sellPriceMulti));

            RemovePlaneFromListOwnedIndex(index);
        }
    }

}
