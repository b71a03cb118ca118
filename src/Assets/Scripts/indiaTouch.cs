/*
 * Opens the India reward popup on click once its cooldown has run out, or plays the India
 * animation while time remains, ignoring clicks during windows or loading.
 */
using UnityEngine;

public class indiaTouch : MonoBehaviour
{
    void OnMouseDown()
    {
        if (!mapLogic.instance.windowOpen && !mapLogic.instance.loading)
        {
            if (RewardMissionsManager.instance.indiaCooldownDifference.TotalSeconds <= 0)
            {
                RewardMissionsManager.instance.indiaPopup.gameObject.SetActive(true);
            }
            else
            {
                RewardMissionsManager.instance.AnimateIndia();
            }
        }
    }
}
