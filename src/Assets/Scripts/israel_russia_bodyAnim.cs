/*
 * pos1 turns this object's Animator on while the plane's height is at least 3 and below 40, and
 * off otherwise, using the plane script found on the assigned plane object at start.
 */
using UnityEngine;
using DG.Tweening;
using System.Xml.Serialization;
public class israel_russia_bodyAnim : MonoBehaviour {
    public GameObject plane;
    plane b747Script;

	// Use this for initialization
	void Start () {
        b747Script = plane.GetComponent<plane>();
	}
    void pos1()
    {
        if (b747Script.height >= 3 && b747Script.height < 40)
        {
            GetComponent<Animator>().enabled = true;
        }
        else
        {
            GetComponent<Animator>().enabled = false;
        }
    }
	// Update is called once per frame
	void Update () {
	}
}
