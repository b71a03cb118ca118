using UnityEngine;

public class bodyAnim : MonoBehaviour {
    public GameObject plane;
    plane b747Script;
    // Use this for initialization
    void Start() {
        b747Script = plane.GetComponent<plane>();
    }

    void pos1() {
        // The animator runs only while height is in [3, 40). Outside that range it is stopped.
        if (b747Script.height >= 3f && b747Script.height < 40f) {
            GetComponent<Animator>().enabled = true;
        }
        else {
            GetComponent<Animator>().enabled = false;
        }
    }

    // Update is called once per frame
    void Update() {

    }
}
