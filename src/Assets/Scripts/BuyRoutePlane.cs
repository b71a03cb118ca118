using UnityEngine;

public class BuyRoutePlane : MonoBehaviour {
	public static BuyRoutePlane instance;

	public GameObject routePlane;
	// Seconds for one way of the route //
	public float flightTime = 4f;

	private string city1;
	private string city2;
	private Transform fromPin;
	private Transform toPin;
	private bool flying = false;

	void Awake() {
		instance = this;
	}

	// Use this for initialization
	void Start() {
		if (!flying)
			routePlane.SetActive(false);
	}

	// The plane flies the newly bought route, from one city's pin to the other's and back //
	public void ChooseRoutes(string firstCity, string secondCity) {
		city1 = firstCity;
		city2 = secondCity;
		fromPin = null;
		toPin = null;
		flying = true;
	}

	private string PinName(string city) {
		switch (city) {
			case "usa":
				return "ny";
			case "france":
				return "paris";
			case "japan":
				return "tokyo";
			case "brazil":
				return "rio";
			default:
				return city;
		}
	}

	private void FindPins() {
		GameObject pin1 = GameObject.Find(PinName(city1));
		GameObject pin2 = GameObject.Find(PinName(city2));
		if (pin1 == null || pin2 == null)
			return;

		fromPin = pin1.transform;
		toPin = pin2.transform;
		routePlane.SetActive(true);
		routePlane.transform.position = new Vector3(fromPin.position.x, fromPin.position.y, routePlane.transform.position.z);
		FaceTarget();
	}

	private void FaceTarget() {
		Vector3 direction = toPin.position - routePlane.transform.position;
		float angle = Mathf.Atan2(direction.y, direction.x) * Mathf.Rad2Deg;
		routePlane.transform.eulerAngles = new Vector3(0f, 0f, angle);
	}

	// Update is called once per frame
	void Update() {
		if (!flying)
			return;

		// The pins show at the end of the map's intro //
		if (fromPin == null || toPin == null) {
			FindPins();
			return;
		}

		Vector3 target = new Vector3(toPin.position.x, toPin.position.y, routePlane.transform.position.z);
		Vector3 start = new Vector3(fromPin.position.x, fromPin.position.y, target.z);
		float speed = Vector3.Distance(start, target) / flightTime;
		routePlane.transform.position = Vector3.MoveTowards(routePlane.transform.position, target, speed * Time.deltaTime);

		if (routePlane.transform.position == target) {
			Transform pin = fromPin;
			fromPin = toPin;
			toPin = pin;
			FaceTarget();
		}
	}
}
