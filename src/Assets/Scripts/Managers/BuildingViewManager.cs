/*
 * Holds inspector-assigned sprites, images and timer texts for each of the five buildings and
 * exposes them through a static instance; BuildingModelManager reads these fields when it builds
 * its models.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuildingViewManager : MonoBehaviour {

	public static BuildingViewManager instance;

	/// <summary>
	/// Each building uses the same five slots, passed in this order to its model's constructor:
	/// sprite array, main image, animation images, under-construction sprite and timer text.
	/// </summary>
	public Sprite [] academyBuldingSptires;
	public Image academyBuldingImage;
	public Image[] academyAnimationAssets;
	public Sprite academyUnderConstruction;
	public Text academyTimerText;

	public Sprite [] hangarBuldingSptires;
	public Image hangarBuldingImage;
	public Image[] hangarAnimationAssets;
	public Sprite hangarUnderConstruction;
	public Text  hangarTimerText;

	public Sprite [] comunicationBuldingSptires;
	public Image comunicationBuldingImage;
	public Image[] comunicationAnimationAssets;
	public Sprite comunicationUnderConstruction;
	public Text comunicationTimerText;

	public Sprite [] terminalBuldingSptires;
	public Image terminalBuldingImage;
	public Image[] terminalAnimationAssets;
	public Sprite terminalUnderConstruction;
	public Text terminalTimerText;

	public Sprite [] runwayBuldingSptires;
	public Image runwayBuldingImage;
	public Image[] runwayAnimationAssets;
	public Sprite runwayUnderConstruction;
	public Text runwayTimerText;

	// Use this for initialization
	void Awake () {
		instance = this;
	}
	

}
