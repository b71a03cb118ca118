/*
 * Holds inspector-assigned finger markers and button references, with no behaviour of its own.
 */
using UnityEngine;
using UnityEngine.UI;

public class mapTutorial2 : MonoBehaviour {

	public GameObject[] fingers;
	public Button[] firstStageButtons;
}
