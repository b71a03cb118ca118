/*
 * Draws attention to the gears and flaps buttons as the plane nears the runway. Once the plane is
 * past the runway start minus 500 with the gear still up, the gears tween plays; once the gear is
 * down, it rewinds. The flaps follow the same rule at 300 with flapsOn. Each flag ensures DOPlay
 * and DORewind run once per change rather than every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class GearFlapAnimations : MonoBehaviour {

    public Image GearsButton;
    public Image FlapsButton;
    
    bool gearsAnimated = false;
    bool flapsAnimated = false;


    // Update is called once per frame
    void Update () {

        // Example: with startrunway 2000, the gears prompt starts past x 1500 and the flaps prompt
        // past x 1700.
        if ((plane.instance.transform.position.x > (plane.instance.startrunway - 500)) && (!plane.instance.gearsDown))
        {
            if (gearsAnimated == false)
            {
                GearsButton.GetComponent<DG.Tweening.DOTweenAnimation>().DOPlay();
                gearsAnimated = true;
            }
        }
        else if ((gearsAnimated) && (plane.instance.gearsDown))
        {
            GearsButton.GetComponent<DG.Tweening.DOTweenAnimation>().DORewind();
            gearsAnimated = false;
        }

        if ((plane.instance.transform.position.x > (plane.instance.startrunway - 300)) && (!plane.instance.flapsOn))
        {
            if (flapsAnimated == false)
            {
                FlapsButton.GetComponent<DG.Tweening.DOTweenAnimation>().DOPlay();
                flapsAnimated = true;
            }
        }
        else if ((flapsAnimated) && (plane.instance.flapsOn))
        {
            FlapsButton.GetComponent<DG.Tweening.DOTweenAnimation>().DORewind();
            flapsAnimated = false;
        }
    }
}
