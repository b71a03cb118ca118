/*
 * Communication building: its fixed name prefixes the PlayerPrefs keys that BuildingBase keeps its
 * level and upgrade under, it declares the country enum for destinations, and UpdateComplete is
 * empty.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuildingComunication : BuildingBase {

	const string bName = "COMUNICATION";

	//the countries the airline flies to (TransportPlane's reach)
	public enum DESTINATION_ENUM
	{
		DUBAI, ISRAEL, FRANCE, RUSSIA, UK, BRAZIL, USA, INDIA, CHINA, JAPAN
	}

	public BuildingComunication(Sprite[] bSptires, Image bImg, Image[] animAssets, Sprite underC, Text txt) : base(bName, bSptires, bImg, animAssets, underC, txt){

	}

	public override void UpdateComplete ()
	{
		
	}
}
