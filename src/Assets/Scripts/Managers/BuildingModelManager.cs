/*
 * Builds the five building models from view references held by BuildingViewManager and advances
 * their upgrade timers every frame. A static upgrade-complete event, subscribed only while
 * enabled, hands each finished building back to its own UpdateComplete.
 */
using UnityEngine;
using System.Collections;

public class BuildingModelManager : MonoBehaviour {

	/// <summary>
	/// Assigned in Awake; a later instance would overwrite it.
	/// </summary>
	public static BuildingModelManager instance;

	public BuildingAcademy academyBuilding;
	public BuildingHangar hangarBuilding;
	public BuildingComunication comunicationBuilding;
	public BuildingTerminal terminalBuilding;
	public BuildingRunway runwayBuilding;

	/// <summary>
	/// Same five models as the public fields, in fixed order, for the per-frame loop.
	/// </summary>
	private BuildingBase[] buildingsArray;

	// Use this for initialization
	void Awake () {
		instance = this;

		
	}
	
	/// <summary>
	/// Runs after Awake, when BuildingViewManager.instance is expected to be set; InitBuildings
	/// reads its fields.
	/// </summary>
	void Start () {
		InitBuildings();
	}

	void OnEnable(){
		BuildingBase.OnUpgradeComplete += OnUpdateComplete;
	}

	void OnDisable(){
		// The event is static, so unsubscribing keeps it from calling a disabled manager.
		BuildingBase.OnUpgradeComplete -= OnUpdateComplete;
	}

	void OnUpdateComplete(BuildingBase b){
		// Each subclass defines what completion does; runway and terminal do nothing.
		b.UpdateComplete();
	}

	public void InitBuildings(){		
		academyBuilding = new BuildingAcademy(BuildingViewManager.instance.academyBuldingSptires, BuildingViewManager.instance.academyBuldingImage, BuildingViewManager.instance.academyAnimationAssets,BuildingViewManager.instance.academyUnderConstruction, BuildingViewManager.instance.academyTimerText);
		hangarBuilding = new BuildingHangar(BuildingViewManager.instance.hangarBuldingSptires, BuildingViewManager.instance.hangarBuldingImage, BuildingViewManager.instance.hangarAnimationAssets,BuildingViewManager.instance.hangarUnderConstruction, BuildingViewManager.instance.hangarTimerText);
		comunicationBuilding = new BuildingComunication(BuildingViewManager.instance.comunicationBuldingSptires, BuildingViewManager.instance.comunicationBuldingImage, BuildingViewManager.instance.comunicationAnimationAssets,BuildingViewManager.instance.comunicationUnderConstruction, BuildingViewManager.instance.comunicationTimerText);
		terminalBuilding = new BuildingTerminal(BuildingViewManager.instance.terminalBuldingSptires, BuildingViewManager.instance.terminalBuldingImage, BuildingViewManager.instance.terminalAnimationAssets,BuildingViewManager.instance.terminalUnderConstruction, BuildingViewManager.instance.terminalTimerText);
		runwayBuilding = new BuildingRunway(BuildingViewManager.instance.runwayBuldingSptires, BuildingViewManager.instance.runwayBuldingImage, BuildingViewManager.instance.runwayAnimationAssets,BuildingViewManager.instance.runwayUnderConstruction, BuildingViewManager.instance.runwayTimerText);

		buildingsArray = new BuildingBase[5];

		buildingsArray[0] = academyBuilding;
		buildingsArray[1] = hangarBuilding;
		buildingsArray[2] = comunicationBuilding;
		buildingsArray[3] = terminalBuilding;
		buildingsArray[4] = runwayBuilding;

		// Started after the array is filled, since StartCoroutine runs the first loop pass
		// immediately.
		StartCoroutine(HandleUpgrades());
	}	

	/// <summary>
	/// Never ends by itself; yielding null resumes it once per frame.
	/// </summary>
	IEnumerator HandleUpgrades(){
		while (true) {

			foreach(BuildingBase b in buildingsArray){
				b.UpdateUpgradeTimer();
			}


			yield return null;
		}
	}

}
