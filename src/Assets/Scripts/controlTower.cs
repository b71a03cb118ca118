using UnityEngine;

public class controlTower : MonoBehaviour {


	public GameObject[] planes;
	private float timer;

	// Use this for initialization
	void Start () {
		
	}

	
	// Update is called once per frame
	void Update () {

		if (timer <=0) {
			// The int Range gives indices 0 to 4, so planes needs at least five entries. timer
			// starts at 0, so the first spawn is immediate, and later spawns come 5 to 9 s apart.
			int chosenPlane = Random.Range (0 ,5);
			Instantiate (planes[chosenPlane], planes[chosenPlane].transform.position, planes[chosenPlane].transform.rotation);
			timer = Random.Range (5,10);
		}

		timer -= Time.deltaTime * 1;
		
	}
}
