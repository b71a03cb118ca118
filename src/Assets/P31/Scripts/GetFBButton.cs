using UnityEngine;

public class GetFBButton : MonoBehaviour {
    /// <summary>
    /// FBManager reaches this through the object named "FBButton" and toggles it.
    /// </summary>
    public GameObject Btn;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
