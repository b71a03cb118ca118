/*
 * Keeps one DataBaseXML across scene loads. On Awake it reads the route, mission, tier and reward
 * tables from the DataBase text asset and copies each array into a public field. The nested
 * DataBase class gives the XML's shape, and its element and item names must match the file. After
 * loading, the objectives are written into the PlayerPrefs keys obj1, obj2 and onward.
 */
using UnityEngine;
using System.IO;
using System.Xml.Serialization;

public class DataBaseXML : MonoBehaviour {

	public static DataBaseXML instane;

	// Assets/Resources/DataBase.xml
	public const string DATA_BASE_FILE = "DataBase";

	public RouteStruct[] structToUse;		// by route, in the map's route order (0 china - japan, 1 israel - dubai, ...)
	public MissionStruct[] missionStruct;	// by special mission
	public float[] missionsTime;			// flight hours that unlock each special mission
	public float[] tierTime;				// flight hours that open each tier
	public int[] bonusAmounts;				// six hour bonus by tier
	public int[] videoAmounts;				// store video coins by tier
	public string[] objectives;				// "obj1".."obj27"

	[System.Serializable]
	public struct RouteStruct
	{
		/// <summary>
		/// These are attributes on each Route element, not child elements.
		/// </summary>
		[XmlAttribute] public int routeCost;
		[XmlAttribute] public int flyCost;
		[XmlAttribute] public int continueCost;
		[XmlAttribute] public float multiplier;
		[XmlAttribute] public string costShow;
	}

	[System.Serializable]
	public struct MissionStruct
	{
		[XmlAttribute] public int continueCost;
		[XmlAttribute] public float multiplier;
	}

	[XmlRoot("DataBase")]
	public class DataBase
	{
		/// <summary>
		/// Array order follows the file, and structToUse's route index depends on it.
		/// </summary>
		[XmlArray("Routes"), XmlArrayItem("Route")] public RouteStruct[] routes;
		[XmlArray("Missions"), XmlArrayItem("Mission")] public MissionStruct[] missions;
		[XmlArray("MissionsTime"), XmlArrayItem("Hours")] public float[] missionsTime;
		[XmlArray("TierTime"), XmlArrayItem("Hours")] public float[] tierTime;
		[XmlArray("BonusAmounts"), XmlArrayItem("Amount")] public int[] bonusAmounts;
		[XmlArray("VideoAmounts"), XmlArrayItem("Amount")] public int[] videoAmounts;
		[XmlArray("Objectives"), XmlArrayItem("Objective")] public string[] objectives;
	}

	void Awake () {
		// A copy arriving with a reloaded scene destroys itself before loading, so the first
		// instance's data stands.
		if (instane != null && instane != this) {
			Destroy (gameObject);
			return;
		}
		instane = this;
		DontDestroyOnLoad (gameObject);
		LoadDataBase ();
	}

	void LoadDataBase () {
		TextAsset xmlFile = Resources.Load<TextAsset> (DATA_BASE_FILE);
		// A missing asset only logs, and leaves the fields as they were with no objectives saved.
		if (xmlFile == null) {
			Debug.LogError ("DataBaseXML: Resources/" + DATA_BASE_FILE + " not found");
			return;
		}

		XmlSerializer serializer = new XmlSerializer (typeof(DataBase));
		DataBase data;
		using (StringReader reader = new StringReader (xmlFile.text)) {
			data = (DataBase)serializer.Deserialize (reader);
		}

		structToUse = data.routes;
		missionStruct = data.missions;
		missionsTime = data.missionsTime;
		tierTime = data.tierTime;
		bonusAmounts = data.bonusAmounts;
		videoAmounts = data.videoAmounts;
		objectives = data.objectives;

		// Runs on each fresh load, overwriting any earlier obj keys.
		SaveObjectives ();
	}

	// logicS shows PlayerPrefs "obj" + number
	void SaveObjectives () {
		for (int i = 0; i < objectives.Length; i++) {
			// Index i is written to key i + 1, so objectives[0] becomes "obj1".
			PlayerPrefs.SetString ("obj" + (i + 1), objectives [i]);
		}
	}
}
