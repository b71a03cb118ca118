/*
 * Loads plane prices and per-destination flight times from the AirlineDataBase text asset in
 * Resources into public fields on Awake. It exposes the component through a static instance.
 * AirlineDataContainer gives the XML's shape: a planes element mapped field by field onto
 * PlanesStruct, and a flightTimes list of flight elements.
 */
using System.IO;
using System.Xml.Serialization;
using UnityEngine;

/*
 * The airline's numbers (plane prices, flight times to the ten destinations), read from Resources/AirlineDataBase.xml
 * */

public class AirlineDataBase : MonoBehaviour
{
    public static AirlineDataBase instance;

    public const string XML_FILE = "AirlineDataBase";

    public PlanesStruct planesStructToUse;
    //DUBAI, ISRAEL, FRANCE, RUSSIA, UK, BRAZIL, USA, INDIA, CHINA, JAPAN
    public FlightTimeStruct[] flightTimesStructToUse;

    void Awake()
    {
        // Each Awake overwrites instance without a check, so the last one awakened wins.
        instance = this;
        LoadData();
    }

    private void LoadData()
    {
        TextAsset xml = Resources.Load<TextAsset>(XML_FILE);
        XmlSerializer serializer = new XmlSerializer(typeof(AirlineDataContainer));
        using (StringReader reader = new StringReader(xml.text))
        {
            // Both arrays are replaced together from the same parse.
            AirlineDataContainer data = (AirlineDataContainer)serializer.Deserialize(reader);
            planesStructToUse = data.planes;
            flightTimesStructToUse = data.flightTimes;
        }
    }
}

[System.Serializable]
public struct PlanesStruct
{
    public int priceDash;
    public int priceDC93;
    public int priceB707;
    public int priceB727;
    public int priceA320;
    public int priceB737;
    public int priceA330;
    public int priceB757;
    public int priceB787;
    public int priceB747;
    public int priceA380;
}

[System.Serializable]
public struct FlightTimeStruct
{
    /// <summary>
    /// The destination comes from an attribute on each flight element, while flightTime is read
    /// from a child element.
    /// </summary>
    [XmlAttribute("destination")]
    public string destination;
    public int flightTime; //minutes
}

[XmlRoot("AirlineDataBase")]
public class AirlineDataContainer
{
    public PlanesStruct planes;

    [XmlArray("flightTimes"), XmlArrayItem("flight")]
    public FlightTimeStruct[] flightTimes;
}
