/*
 * Runway building model: passes its name and view references to BuildingBase; upgrade completion
 * does nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuildingRunway : BuildingBase {

	const string bName = "RUNWAY";

	public BuildingRunway(Sprite[] bSptires, Image bImg, Image[] animAssets, Sprite underC, Text txt) : base(bName, bSptires, bImg, animAssets, underC, txt){

	}

	public override void UpdateComplete ()
	{
		
	}
}
