/*
 * Saves one screenshot named "1" when the object starts.
 */
using UnityEngine;

public class takeScreenShot : MonoBehaviour 
{
	void Start () 
	{
		Application.CaptureScreenshot ("1");
	}	
	void Update ()
	{
		
	}
}
