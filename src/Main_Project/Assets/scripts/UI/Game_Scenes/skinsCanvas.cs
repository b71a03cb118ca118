using UnityEngine;
using UnityEngine.UI;

public class skinsCanvas : MonoBehaviour
{
	public static skinsCanvas instance;

	// The colours that changePlaneColor paints the plane with //
	private static readonly string[] COLORS = { "blue", "red", "green", "royal", "black" };

	public AudioClip click;
	public Button redButton;
	public GameObject redLock;
	// One mark for each colour: blue, red, green, royal, black //
	public GameObject[] chosenMarks;

	void Awake()
	{
		instance = this;
	}

	// Use this for initialization
	void Start()
	{
		ShowChoice();
	}

	// A colour button //
	public void ChooseColor(string color)
	{
		if (color == "red" && PlayerPrefs.GetInt("redunlock", 0) != 1)
			return;

		AudioSource.PlayClipAtPoint(click, transform.position);
		PlayerPrefs.SetString("color", color);
		ShowChoice();
	}

	void ShowChoice()
	{
		string color = PlayerPrefs.GetString("color", "blue");
		for (int i = 0; i < chosenMarks.Length && i < COLORS.Length; i++)
		{
			chosenMarks[i].SetActive(COLORS[i] == color);
		}
	}

	// Closes the skins panel (or, in the colors scene, goes back to the map) //
	public void done()
	{
		AudioSource.PlayClipAtPoint(click, transform.position);
		if (mapLogic.instance != null)
		{
			mapLogic.instance.SkinOpen = false;
			mapLogic.instance.Skincan.SetActive(false);
			mapLogic.instance.can.SetActive(true);
		}
		else
		{
			Application.LoadLevel("map");
		}
	}

	// Update is called once per frame
	void Update()
	{
		// Red is the starter pack's colour //
		bool redUnlocked = PlayerPrefs.GetInt("redunlock", 0) == 1;
		redButton.interactable = redUnlocked;
		redLock.SetActive(!redUnlocked);
	}
}
