/*
 * Each frame, casts a ray from the attached camera through every active touch against
 * touchInputMask. It sends OnTouchDown when a touch begins and OnTouchUp when it ends, but only to
 * the nearest hit object and only if its name is in a fixed list.
 */
using UnityEngine;

public class touchInput : MonoBehaviour {

	public LayerMask touchInputMask;

    // Use this for initialization
    void Start () {
        
    }

    // Update is called once per frame
    void Update () {
        foreach (Touch touch in Input.touches){

			Ray ray = GetComponent<Camera>().ScreenPointToRay(touch.position);
			RaycastHit hit;

			if( Physics.Raycast( ray,out hit, Mathf.Infinity, touchInputMask)){
				GameObject recipient = hit.transform.gameObject;
				if(touch.phase == TouchPhase.Began){
                        // Objects are matched by name, not by component, so a hit on any other
                        // name is dropped. Renaming a city object stops its taps. SendMessage is
                        // called with the default options, which require a receiver.
                        if (recipient.name == "ny" || recipient.name == "paris" || recipient.name == "tokyo" || recipient.name == "china" || recipient.name == "rio" || recipient.name == "russia" || recipient.name == "dubai" || recipient.name == "israel" || recipient.name == "play" || recipient.name == "leader") {
                        recipient.SendMessage("OnTouchDown");
                    }
				}
				
				if(touch.phase == TouchPhase.Ended) {
                        if (recipient.name == "ny" || recipient.name == "paris" || recipient.name == "tokyo" || recipient.name == "china" || recipient.name == "rio" || recipient.name == "russia" || recipient.name == "dubai" || recipient.name == "israel"|| recipient.name == "play"||recipient.name == "leader")
                        {
                        recipient.SendMessage("OnTouchUp");
                    }
				}
			}
		}
    }
}
