/*
 * On a mouse click, if no window is open and the map is not loading, opens the UK popup once its
 * cooldown has run out and otherwise plays the UK animation.
 */
using UnityEngine;

public class ukTouch : MonoBehaviour {

    void OnMouseDown() {
        if (!mapLogic.instance.windowOpen && !mapLogic.instance.loading) {
            if (RewardMissionsManager.instance.ukCooldownDifference.TotalSeconds <= 0) {
                RewardMissionsManager.instance.ukPopup.gameObject.SetActive(true);
            }
            else {
                RewardMissionsManager.instance.AnimateUk();
            }
        }
    }
}
