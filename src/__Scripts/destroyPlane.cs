using UnityEngine;

/// <summary>
/// Removes the plane on request.
/// </summary>
public class destroyPlane : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	
	/// <summary>
	/// A zero delay destroys the object at the end of this frame.
	/// </summary>
	public void Donw () {
		Destroy (gameObject,0f);
	}

	// Update is called once per frame
	void Update () {
		
	}
}
