/*
 * Pushes its rigidbody once in Start. Pos1 to Pos5, called in turn, each show one of the first
 * five objects in pos and hide the one before, with Pos1 hiding the fifth to wrap round.
 */
using UnityEngine;

public class birdsScript : MonoBehaviour {

	public GameObject[] pos;
	// Use this for initialization
	void Start () {
		GetComponent<Rigidbody>().AddForce(60,10,0);
	}

	public void Pos1()
	{
		pos [4].SetActive (false);
		pos [0].SetActive (true);
	}
	public void Pos2()
	{
		pos [0].SetActive (false);
		pos [1].SetActive (true);
	}
	public void Pos3()
	{
		pos [1].SetActive (false);
		pos [2].SetActive (true);
	}
	public void Pos4()
	{
		pos [2].SetActive (false);
		pos [3].SetActive (true);
	}
	public void Pos5()
	{
		pos [3].SetActive (false);
		pos [4].SetActive (true);
	}

	// Update is called once per frame
	void Update () {
	
	}
}
