using System;
using UnityEngine;
using UnityEngine.UI;

/*
 * An airport building: its level, and an upgrade that runs on the real clock (its end kept in PlayerPrefs, like the flights' ETA)
 * */

public abstract class BuildingBase {

	public const string BUILDING_LEVEL = "buildingLevel";
	public const string BUILDING_UPGRADE_ACTIVE = "buildingUpgradeActive";
	public const string BUILDING_UPGRADE_ETA = "buildingUpgradeETA";

	const int UPGRADE_MINUTES_PER_LEVEL = 30; //upgrading to level n takes n * 30 minutes

	public static event Action<BuildingBase> OnUpgradeComplete;

	private string buildingName;
	private Sprite[] levelSprites;
	private Image buildingImage;
	private Image[] animationAssets;
	private Sprite underConstruction;
	private Text timerText;

	private int level;
	private bool upgrading;
	private DateTime upgradeETA;

	public BuildingBase(string bName, Sprite[] bSprites, Image bImg, Image[] animAssets, Sprite underC, Text txt){
		buildingName = bName;
		levelSprites = bSprites;
		buildingImage = bImg;
		animationAssets = animAssets;
		underConstruction = underC;
		timerText = txt;

		level = PlayerPrefs.GetInt(buildingName + BUILDING_LEVEL, 0);
		upgrading = PlayerPrefs.GetInt(buildingName + BUILDING_UPGRADE_ACTIVE, 0) == 1;
		if (upgrading) {
			long val = Convert.ToInt64(PlayerPrefs.GetString(buildingName + BUILDING_UPGRADE_ETA, DateTime.Now.ToBinary().ToString()));
			upgradeETA = DateTime.FromBinary(val);
		}
		ShowState();
	}

	//what the building's upgrade button calls; false if it is upgrading already or at its last level
	public bool StartUpgrade(){
		if (upgrading || level >= levelSprites.Length - 1) {
			return false;
		}
		upgrading = true;
		upgradeETA = DateTime.Now.AddMinutes((level + 1) * UPGRADE_MINUTES_PER_LEVEL);

		PlayerPrefs.SetInt(buildingName + BUILDING_UPGRADE_ACTIVE, 1);
		PlayerPrefs.SetString(buildingName + BUILDING_UPGRADE_ETA, upgradeETA.ToBinary().ToString());
		ShowState();
		return true;
	}

	//called every frame: shows the time left, ends the upgrade when its time has come
	public void UpdateUpgradeTimer(){
		if (!upgrading) {
			return;
		}
		TimeSpan left = upgradeETA.Subtract(DateTime.Now);
		if (left.TotalSeconds > 0) {
			timerText.text = string.Format("{0:00}:{1:00}:{2:00}", (int)left.TotalHours, left.Minutes, left.Seconds);
			return;
		}

		upgrading = false;
		level++;
		PlayerPrefs.SetInt(buildingName + BUILDING_LEVEL, level);
		PlayerPrefs.SetInt(buildingName + BUILDING_UPGRADE_ACTIVE, 0);
		ShowState();

		if (OnUpgradeComplete != null) {
			OnUpgradeComplete(this);
		}
	}

	//the level's sprite and its animations, or the under-construction sprite and the timer
	private void ShowState(){
		buildingImage.sprite = upgrading ? underConstruction : levelSprites[Mathf.Min(level, levelSprites.Length - 1)];
		foreach (Image img in animationAssets) {
			img.enabled = !upgrading;
		}
		if (!upgrading) {
			timerText.text = string.Empty;
		}
	}

	public abstract void UpdateComplete();
}
