/*
 * Watches the plane each frame and pauses the game with a hint panel when its bank gets too steep,
 * its speed leaves range, or it nears the runway with flaps or gears up. Each trigger method sets
 * a flag, corrects the plane, shows its panel and sets Time.timeScale to 0. The matching public
 * Continue method resumes at scale 1 and hides the panel. The flags keep the angle and speed
 * prompts from stacking, and counters cap how often each repeats.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class FlighAngleTutorial : MonoBehaviour {

	public Image AngleTooSteepPanel;
	bool angled = false;
	/// <summary>
	/// Most times the steep-angle prompt may appear; with 0 it never shows, since Update needs
	/// angleCounter below this.
	/// </summary>
	public int angleCounterLimit;
	int angleCounter;

	public Image SpeedHighPanel;
	bool speedHigh = false;
	public int speedHighCounterLimit;
	int speedHighCounter;

	public Image SpeedLowPanel;
	bool speedLow = false;
	public int speedLowCounterLimit;
	int speedLowCounter;

	public Image FlapsPanel;
	public Image GearsPanel;
	bool flaps = false;
	bool gears = false;
	/// <summary>
	/// Fraction of plane.instance.maxspeed that SpeedHigh resets the speed and throttle to; with
	/// maxspeed 500 the default 0.8 gives 400.
	/// </summary>
	public float speedPrecent = 0.8f;

	void AngleSteep(){
		if(!plane.instance.crush){
		angled = true;
		angleCounter++;
		// Rolls the plane back to a z angle of 8 degrees so the steep check in Update, which needs
		// more than 20, is clear once play resumes.
		transform.eulerAngles = new Vector3 (transform.eulerAngles.x,transform.eulerAngles.y,8f);
		AngleTooSteepPanel.gameObject.SetActive (true);
		Time.timeScale = 0;
		}
	}

	void FlapsRemind(){
		flaps = true;
		FlapsPanel.gameObject.SetActive (true);
		Time.timeScale = 0;
	}
		
	void GearsRemind(){
		gears = true;
		GearsPanel.gameObject.SetActive (true);
		Time.timeScale = 0;
	}

	void SpeedHigh(){
		plane.instance.throttle.interactable = false;
		speedHigh = true;
		speedHighCounter++;
		plane.instance.speed = plane.instance.maxspeed*speedPrecent;
		plane.instance.speedAdd = 0;
		plane.instance.throttle.value = speedPrecent;
		GetComponent<AudioSource> ().pitch = 1.91f;
		GetComponent<AudioSource> ().dopplerLevel = 0;
		SpeedHighPanel.gameObject.SetActive (true);
		Time.timeScale = 0;
	}

	void SpeedLow(){
		if(!plane.instance.crush){
			plane.instance.throttle.interactable = false;
			speedLow = true;
			speedLowCounter++;
			plane.instance.speed = plane.instance.maxspeed*0.4f;
			plane.instance.speedAdd = 0;
			plane.instance.throttle.value = 0.4f;
			GetComponent<AudioSource> ().pitch = 1.31f;
			GetComponent<AudioSource> ().dopplerLevel = 0;
			SpeedLowPanel.gameObject.SetActive (true);
			Time.timeScale = 0;
		}
	}

	public void AngleContinue(){
		Time.timeScale = 1;
		AngleTooSteepPanel.gameObject.SetActive (false);
		angled = false;
	}

	/// <summary>
	/// Leaves flaps true, so the flaps reminder shows at most once; GearsContinue likewise leaves
	/// gears set.
	/// </summary>
	public void FlapsContinue(){
		Time.timeScale = 1;
		FlapsPanel.gameObject.SetActive (false);
	}

	public void GearsContinue(){
		Time.timeScale = 1;
		GearsPanel.gameObject.SetActive (false);
	}

	public void SpeedHighContinue(){
		Time.timeScale = 1;
		SpeedHighPanel.gameObject.SetActive (false);
		speedHigh = false;
		plane.instance.throttle.interactable = true;
	}

	public void SpeedLowContinue(){
		Time.timeScale = 1;
		SpeedLowPanel.gameObject.SetActive (false);
		speedLow = false;
		plane.instance.throttle.interactable = true;
	}

	void Update(){
		// Fires only for z strictly between 20 and 90 degrees, e.g. 35 but not 95 or 340, and is
		// held back while a speed prompt is open or TutorialTakeoffScript reports its tutorial
		// active.
		if(transform.eulerAngles.z>20){
			if(transform.eulerAngles.z<90 && !speedHigh && !speedLow && angleCounter < angleCounterLimit){
				if(TutorialTakeoffScript.instance != null){
					if(!TutorialTakeoffScript.instance.TutorialActive())AngleSteep();
				}
				else AngleSteep();
			}
		}
		if(plane.instance.speed>logicS.instance.maxspeed && !angled && !speedLow && speedHighCounter<speedHighCounterLimit){
			if(TutorialTakeoffScript.instance != null){
				if(!TutorialTakeoffScript.instance.TutorialActive())SpeedHigh();
			}
			else SpeedHigh();
		}
		// Uses speed plus pending speedAdd against minspeed, and only once takeoff is set, so a
		// slow ground roll cannot trigger it.
		if(plane.instance.speed+plane.instance.speedAdd<plane.instance.minspeed&& !angled && !speedHigh && plane.instance.takeoff && speedLowCounter < speedLowCounterLimit){	
			if(TutorialTakeoffScript.instance != null){
				if(!TutorialTakeoffScript.instance.TutorialActive())SpeedLow();
			}
			else SpeedLow();
		}
		if(!speedHigh && !angled && !speedLow && !flaps){
			if(transform.position.x > plane.instance.startrunway - 200 && !plane.instance.flapsOn && FlapsPanel!=null){
				if(TutorialTakeoffScript.instance != null){
					if(!TutorialTakeoffScript.instance.TutorialActive())FlapsRemind();
				}
				else FlapsRemind();
			}
		}
		// Because flaps must still be false, the gears reminder can only fire before the flaps
		// reminder; it skips the TutorialTakeoffScript check and uses logicS.instance.isTutorial
		// instead.
		if(!speedHigh && !angled && !speedLow && !flaps && !gears){
			if(transform.position.x > plane.instance.startrunway - 500 && !plane.instance.gearsDown && GearsPanel!=null && !logicS.instance.isTutorial ){
				GearsRemind();
			}
		}
	}

}
