using UnityEngine;

public class GetFBStats : MonoBehaviour {
    /// <summary>
    /// This must carry a Text component. pic must carry an Image.
    /// </summary>
    public GameObject txt;
    public GameObject pic;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
