/*
 * Shows a single arrow box with a message. StartBox cancels any pending hide and any running scale
 * tween, resets the scale, then shows the text. StopBox hides the box after 2 seconds with a
 * 0.3-second shrink, so a StartBox within that window keeps the box open.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using DG.Tweening;

public class SickExplenationManager : MonoBehaviour {

    public static SickExplenationManager instance;

    public Image arrowBox;
    public Text boxTxt;


    public bool FoodBoxOpen = false;
    public bool DiveBoxOpen = false;
    public bool GearsBoxOpen = false;
    public bool LowBoxOpen = false;


    void Awake() {
        instance = this;
    }
	
    public void StartBox(string messege) {
        // This stops a StopBoxWait still waiting from an earlier StopBox; without it, the old
        // timer would hide the new message.
        StopAllCoroutines();
        // Kills the shrink tween if it is already running, so its OnComplete does not deactivate
        // the box just reopened.
        DOTween.Kill(arrowBox.rectTransform);
        arrowBox.rectTransform.localScale = Vector3.one;
        boxTxt.text = messege;
        arrowBox.gameObject.SetActive(true);
    }

    public void StopBox() {
        StartCoroutine(StopBoxWait());
    }

    IEnumerator StopBoxWait() {
        yield return new WaitForSeconds(2f);
        arrowBox.rectTransform.DOScale(0, 0.3f).OnComplete(() => {
            arrowBox.gameObject.SetActive(false);
        });
    }
}
