/*
 * Describes one plane model: unlock rule, capacity, fuel, price, order index, speed and sprite,
 * all fixed at construction. It also holds the list of destinations the model may fly to. The
 * constructor fills that list from the model type, and CanFlyToDestinationByEnem checks membership
 * in it; FlightsManager calls that check to refuse a flight before starting it. The getters expose
 * the stored values. GetSpeed feeds the flight-duration multiplier, and GetIndexInOrder picks the
 * map prefab for a flight.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

/*
 * used by manager for generating planes and populating shop
 * */

public class TransportPlane : MonoBehaviour
{
    /// <summary>
    /// Built once by InitAvailableDestinations. Every current PLANE_TYPE has a case there, but a
    /// type without a case would leave this empty, and every destination check would return false.
    /// </summary>
    private List<BuildingComunication.DESTINATION_ENUM> avilableDestinations;

    /// <summary>
    /// Holds the same string as TransportPlanesManager.TRANSPORT_PLANE_NAME, which is the copy used
    /// when that manager builds its save keys.
    /// </summary>
    public const string TRANSPORT_PLANE_NAME = "transportPlaneName";
    /// <summary>
    /// Says how amountNeeded in UnlockStruct is read. TransportPlanesManager gives the A320 HOURS
    /// with 100, the DC93 MISSION with 1 and the B707 TIER with 2.
    /// </summary>
    public enum UNLOCK_ENUM
    {
        HOURS, MISSION, TIER
    }

    /// <summary>
    /// The declaration order matches the indexInOrder values TransportPlanesManager assigns, DASH 0
    /// through A380 10. The names match the strings GetTypeFromString accepts.
    /// </summary>
    public enum PLANE_TYPE
    {
        DASH, DC93, B707, B727, A320, B737, A330, B757, B787, B747, A380
    }
    /// <summary>
    /// Pairs an unlock kind with the amount of it required. Being a struct, it is stored by value
    /// inside each plane.
    /// </summary>
    public struct UnlockStruct
    {
        public UNLOCK_ENUM unlockParameter;
        public int amountNeeded;

        public UnlockStruct(UNLOCK_ENUM unlockType, int needed)
        {
            unlockParameter = unlockType;
            amountNeeded = needed;
        }
    }

    private UnlockStruct unlockProperties; //how the plane is bought and how much  (hours, mission, tier)
    private int capacity; //passenger members
    private int fuel;
    private int price;
	/// <summary>
	/// Position of the model in the catalogue, 0 to 10. FlightsManager uses it to index its map
	/// plane prefabs.
	/// </summary>
	private int indexInOrder;
    /// <summary>
    /// FlightsManager multiplies base flight time by this value, so 2 doubles a trip and 0.5 halves
    /// it.
    /// </summary>
    private float speed; //speed of plane

    private Sprite planeSprite;
    private PLANE_TYPE type;


    //to be instntiated in boot
    public TransportPlane(
    UNLOCK_ENUM unlockType,
    PLANE_TYPE _type,
    int needed,
    int cap,
    int _fuel,
    Sprite sprite,
    int _price,
	int inOrder,
    float _speed
  )
    {
        type = _type;
        price = _price;
        unlockProperties = new UnlockStruct(unlockType, needed);
        capacity = cap;
        this.fuel = _fuel;
        planeSprite = sprite;
		indexInOrder = inOrder;
        speed = _speed;
        // Must run after type is assigned, because the switch in InitAvailableDestinations reads
        // type.
        InitAvailableDestinations();
    }
    public int GetIndexInOrder(){
		return indexInOrder;
	}

    public PLANE_TYPE GetPlaneType()
    {
        return type;
    }

    public int GetPassengersNumber()
    {
        return capacity;
    }

    public int GetPrice()
    {
        return price;
    }

    public float GetSpeed()
    {
        return speed;
    }

    public bool CanFlyToDestinationByEnem(BuildingComunication.DESTINATION_ENUM des)
    {
        // Linear search over at most ten entries.
        return avilableDestinations.Contains(des);
    }

    /*
   * Fills uo avilableDestinations list based on current tiepe
   * */
    private void InitAvailableDestinations()
    {
        // A fresh list is created on each call, so running it again cannot add duplicates.
        avilableDestinations = new List<BuildingComunication.DESTINATION_ENUM>();

        // The list grows in DESTINATION_ENUM order, DUBAI to JAPAN. DASH gets 2 destinations, DC93
        // 3, B707 and B727 4, A320 5, B737 6, A330 and B757 7, and B787, B747 and A380 all 10. For
        // example, a B737 may fly to BRAZIL but not USA.
        switch (type)
        {
            // The smallest model is limited to the two nearest entries.
            case PLANE_TYPE.DASH:
                avilableDestinations.Add(BuildingComunication.DESTINATION_ENUM.DUBAI);
                avilableDestinations.Add(BuildingComunication.DESTINATION_ENUM.ISRAEL);
                break;
            case PLANE_TYPE.DC93:
                avilableDestinations.Add(BuildingComunication.DESTINATION_ENUM.DUBAI);
                avilableDestinations.Add(BuildingComunication.DESTINATION_ENUM.ISRAEL);
                avilableDestinations.Add(BuildingComunication.DESTINATION_ENUM.FRANCE);
                break;
            case PLANE_TYPE.B707:
                avilableDestinations.Add(BuildingComunication.DESTINATION_ENUM.DUBAI);
                avilableDestinations.Add(BuildingComunication.DESTINATION_ENUM.ISRAEL);
                avilableDestinations.Add(BuildingComunication.DESTINATION_ENUM.FRANCE);
                avilableDestinations.Add(BuildingComunication.DESTINATION_ENUM.RUSSIA);
                break;
            case PLANE_TYPE.B727:
                avilableDestinations.Add(BuildingComunication.DESTINATION_ENUM.DUBAI);
                avilableDestinations.Add(BuildingComunication.DESTINATION_ENUM.ISRAEL);
                avilableDestinations.Add(BuildingComunication.DESTINATION_ENUM.FRANCE);
                avilableDestinations.Add(BuildingComunication.DESTINATION_ENUM.RUSSIA);
                break;
            case PLANE_TYPE.A320:
                avilableDestinations.Add(BuildingComunication.DESTINATION_ENUM.DUBAI);
                avilableDestinations.Add(BuildingComunication.DESTINATION_ENUM.ISRAEL);
                avilableDestinations.Add(BuildingComunication.DESTINATION_ENUM.FRANCE);
                avilableDestinations.Add(BuildingComunication.DESTINATION_ENUM.RUSSIA);
                avilableDestinations.Add(BuildingComunication.DESTINATION_ENUM.UK);
                break;
            case PLANE_TYPE.B737:
                avilableDestinations.Add(BuildingComunication.DESTINATION_ENUM.DUBAI);
                avilableDestinations.Add(BuildingComunication.DESTINATION_ENUM.ISRAEL);
                avilableDestinations.Add(BuildingComunication.DESTINATION_ENUM.FRANCE);
                avilableDestinations.Add(BuildingComunication.DESTINATION_ENUM.RUSSIA);
                avilableDestinations.Add(BuildingComunication.DESTINATION_ENUM.UK);
                avilableDestinations.Add(BuildingComunication.DESTINATION_ENUM.BRAZIL);
                break;
            // A330 and B757 reach USA but stop short of INDIA.
            case PLANE_TYPE.A330:
                avilableDestinations.Add(BuildingComunication.DESTINATION_ENUM.DUBAI);
                avilableDestinations.Add(BuildingComunication.DESTINATION_ENUM.ISRAEL);
                avilableDestinations.Add(BuildingComunication.DESTINATION_ENUM.FRANCE);
                avilableDestinations.Add(BuildingComunication.DESTINATION_ENUM.RUSSIA);
                avilableDestinations.Add(BuildingComunication.DESTINATION_ENUM.UK);
                avilableDestinations.Add(BuildingComunication.DESTINATION_ENUM.BRAZIL);
                avilableDestinations.Add(BuildingComunication.DESTINATION_ENUM.USA);
                break;
            case PLANE_TYPE.B757:
                avilableDestinations.Add(BuildingComunication.DESTINATION_ENUM.DUBAI);
                avilableDestinations.Add(BuildingComunication.DESTINATION_ENUM.ISRAEL);
                avilableDestinations.Add(BuildingComunication.DESTINATION_ENUM.FRANCE);
                avilableDestinations.Add(BuildingComunication.DESTINATION_ENUM.RUSSIA);
                avilableDestinations.Add(BuildingComunication.DESTINATION_ENUM.UK);
                avilableDestinations.Add(BuildingComunication.DESTINATION_ENUM.BRAZIL);
                avilableDestinations.Add(BuildingComunication.DESTINATION_ENUM.USA);
                break;
            // From here down every model covers all ten destinations, matching the ten entries in
            // FlightsManager's time table.
            case PLANE_TYPE.B787:
                avilableDestinations.Add(BuildingComunication.DESTINATION_ENUM.DUBAI);
                avilableDestinations.Add(BuildingComunication.DESTINATION_ENUM.ISRAEL);
                avilableDestinations.Add(BuildingComunication.DESTINATION_ENUM.FRANCE);
                avilableDestinations.Add(BuildingComunication.DESTINATION_ENUM.RUSSIA);
                avilableDestinations.Add(BuildingComunication.DESTINATION_ENUM.UK);
                avilableDestinations.Add(BuildingComunication.DESTINATION_ENUM.BRAZIL);
                avilableDestinations.Add(BuildingComunication.DESTINATION_ENUM.USA);
                avilableDestinations.Add(BuildingComunication.DESTINATION_ENUM.INDIA);
                avilableDestinations.Add(BuildingComunication.DESTINATION_ENUM.CHINA);
                avilableDestinations.Add(BuildingComunication.DESTINATION_ENUM.JAPAN);
                break;
            case PLANE_TYPE.B747:
                avilableDestinations.Add(BuildingComunication.DESTINATION_ENUM.DUBAI);
                avilableDestinations.Add(BuildingComunication.DESTINATION_ENUM.ISRAEL);
                avilableDestinations.Add(BuildingComunication.DESTINATION_ENUM.FRANCE);
                avilableDestinations.Add(BuildingComunication.DESTINATION_ENUM.RUSSIA);
                avilableDestinations.Add(BuildingComunication.DESTINATION_ENUM.UK);
                avilableDestinations.Add(BuildingComunication.DESTINATION_ENUM.BRAZIL);
                avilableDestinations.Add(BuildingComunication.DESTINATION_ENUM.USA);
                avilableDestinations.Add(BuildingComunication.DESTINATION_ENUM.INDIA);
                avilableDestinations.Add(BuildingComunication.DESTINATION_ENUM.CHINA);
                avilableDestinations.Add(BuildingComunication.DESTINATION_ENUM.JAPAN);
                break;
            case PLANE_TYPE.A380:
                avilableDestinations.Add(BuildingComunication.DESTINATION_ENUM.DUBAI);
                avilableDestinations.Add(BuildingComunication.DESTINATION_ENUM.ISRAEL);
                avilableDestinations.Add(BuildingComunication.DESTINATION_ENUM.FRANCE);
                avilableDestinations.Add(BuildingComunication.DESTINATION_ENUM.RUSSIA);
                avilableDestinations.Add(BuildingComunication.DESTINATION_ENUM.UK);
                avilableDestinations.Add(BuildingComunication.DESTINATION_ENUM.BRAZIL);
                avilableDestinations.Add(BuildingComunication.DESTINATION_ENUM.USA);
                avilableDestinations.Add(BuildingComunication.DESTINATION_ENUM.INDIA);
                avilableDestinations.Add(BuildingComunication.DESTINATION_ENUM.CHINA);
                avilableDestinations.Add(BuildingComunication.DESTINATION_ENUM.JAPAN);
                break;
        }
    }
}
