/*
 * Hangar building: its fixed name prefixes the PlayerPrefs keys that BuildingBase keeps its level
 * and upgrade under, and UpdateComplete is empty.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuildingHangar : BuildingBase {

	const string bName = "HANGAR";

	public BuildingHangar(Sprite[] bSptires, Image bImg, Image[] animAssets, Sprite underC, Text txt) : base(bName, bSptires, bImg, animAssets, underC, txt){

	}

	public override void UpdateComplete ()
	{
		
	}
}
