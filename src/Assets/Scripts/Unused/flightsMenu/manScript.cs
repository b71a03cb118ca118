/*
 * Pos1 and Pos2 swap the man's texture between two frames, and activateNext enables the next
 * object's animator. Check counts calls: with NumberOfLoops 3 the fourth call destroys this
 * object, first enabling the stairs animator if the object is named "10".
 */
using UnityEngine;

public class manScript : MonoBehaviour {
		
	public int NumberOfLoops;
	int loops;

	public Texture pos1;
	public Texture pos2;
	
	public GameObject man;
	public GameObject next;
	public GameObject stairs;
	
	
	// Use this for initialization
	void Start () {
		
	}
	
	public void activateNext()
	{
		next.GetComponent<Animator>().enabled = true;
	}
	
	public void Pos1()
	{
		man.GetComponent<Renderer> ().material.mainTexture = pos1;
	}
	
	public void Pos2()
	{
		man.GetComponent<Renderer> ().material.mainTexture = pos2;
	}
	public void Check()
	{
		if (loops>=NumberOfLoops) {
			if(gameObject.name =="10")
			{
				stairs.GetComponent<Animator>().enabled = true;
			}
			Destroy (gameObject, 0);
		}
		else{
			loops++;
		}
	}
	
	
	// Update is called once per frame
	void Update () {
		
	}
}
