/*
 * Holds handlers for the map zoom animation: one plays the zoom sound, and pos1 ends the
 * animation. pos1 stops the Animator, shows the India and UK markers only once the map tutorial
 * flag is 1, marks the map and daily rewards ready, and shows the control tower planes.
 */
using UnityEngine;

public class mapAnim : MonoBehaviour {
    public AudioClip zoomsound;
    public GameObject ny, paris, russia, rio, japan, china, israel, dubai, india, uk, lines;
    public bool ready = false;
    mapLogic map;
    public GameObject controlTowerPlanes;

    void Start() {
        map = GameObject.Find("Main Camera").GetComponent<mapLogic>();
    }
    void mapZoomSound() {
        GetComponent<AudioSource>().PlayOneShot(zoomsound, 1f);
    }
    void pos1() {
        GetComponent<Animator>().enabled = false;
        if (PlayerPrefs.GetInt("maptutorial", 0) == 1) {
            india.SetActive(true);
            uk.SetActive(true);
        }
        map.Ready = true;
        controlTowerPlanes.SetActive(true);
        DailyRewardsManager.instance.ready = true;
    }
}
