using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class NewRouteSelectManager : MonoBehaviour {
	public static NewRouteSelectManager instance;

	// The map's pins, in the order of citybutton and citySprites //
	private static readonly string[] PIN_NAMES = { "rio", "china", "paris", "israel", "tokyo", "russia", "dubai", "ny" };

	public Text originCityNameTxt;
	public Text destinationCityNameTxt;
	public Button originButton;
	public Button destinationButton;
	public Image originImage;
	public Image destinationImage;
	// brazil, china, france, israel, japan, russia, dubai, usa //
	public Sprite[] citySprites;
	public GameObject cityListPanel;
	// brazil, china, france, israel, japan, russia, dubai, usa //
	public Button[] citybutton;
	public Button flyButton;

	[HideInInspector] public List<Button> destinationAvilable = new List<Button>();
	[HideInInspector] public GameObject cityButton1;
	[HideInInspector] public GameObject cityButton2;
	[HideInInspector] public bool originSelected;
	[HideInInspector] public bool destinationSelected;

	private string originEmptyTxt;
	private string destinationEmptyTxt;
	private Sprite originEmptySprite;
	private Sprite destinationEmptySprite;

	void Awake() {
		instance = this;
	}

	// Use this for initialization
	void Start() {
		originEmptyTxt = originCityNameTxt.text;
		destinationEmptyTxt = destinationCityNameTxt.text;
		originEmptySprite = originImage.sprite;
		destinationEmptySprite = destinationImage.sprite;
		ResetSelection();
	}

	// The origin slot: opens the list of all cities //
	public void OriginButton() {
		if (originSelected)
			return;
		for (int i = 0; i < citybutton.Length; i++)
			citybutton[i].interactable = true;
		cityListPanel.SetActive(true);
	}

	// The destination slot: opens the list with the cities that have a route from the origin //
	public void DestinationButton() {
		if (!originSelected)
			return;
		for (int i = 0; i < citybutton.Length; i++)
			citybutton[i].interactable = destinationAvilable.Contains(citybutton[i]);
		cityListPanel.SetActive(true);
	}

	// A city of the list: as if its pin was touched //
	public void SelectCity(int index) {
		GameObject pin = GameObject.Find(PIN_NAMES[index]);
		if (pin != null)
			pin.SendMessage("OnTouchDown", SendMessageOptions.DontRequireReceiver);
		Cancel();
	}

	public void Cancel() {
		cityListPanel.SetActive(false);
	}

	public void DisableOriginButton() {
		originButton.interactable = false;
	}

	public void EnableDestinationButton() {
		destinationButton.interactable = true;
	}

	public void DisableDestinationButton(bool clear) {
		destinationButton.interactable = false;
		if (clear) {
			destinationCityNameTxt.text = destinationEmptyTxt;
			destinationImage.sprite = destinationEmptySprite;
			destinationSelected = false;
			cityButton2 = null;
		}
	}

	public void ChangeOriginSprite(int index) {
		originImage.sprite = citySprites[index];
	}

	public void ChangeDestinationSprite(int index) {
		destinationImage.sprite = citySprites[index];
	}

	private void ResetSelection() {
		originCityNameTxt.text = originEmptyTxt;
		originImage.sprite = originEmptySprite;
		originSelected = false;
		cityButton1 = null;
		originButton.interactable = true;
		DisableDestinationButton(true);
		destinationAvilable.Clear();
		flyButton.interactable = false;
		Cancel();
	}

	// Update is called once per frame
	void Update() {
		// The map's Clear (or a flight it could not pay for) took the choice back //
		if ((originSelected || destinationSelected) && mapLogic.instance != null && mapLogic.instance.pressCount == 0)
			ResetSelection();
	}
}
