/*
 * When spawned, breaks the listed parts loose: each is unparented, given a Rigidbody, and pushed
 * forward by the plane's speed plus a random extra, upward, and into a spin. Each part is
 * destroyed 6 seconds later.
 */
using UnityEngine;

public class CrashEffect : MonoBehaviour {
    public GameObject[] objects;

    private plane planeScript;
    
	// Use this for initialization
	void Start () {
        planeScript = GameObject.Find("Cube").GetComponent<plane>();

        for (int i = 0; i < objects.Length; i++) {
            // Integer arguments pick integer Random.Range values with an exclusive maximum: 15 to
            // 19, 100 to 299, and 400 to 549.
            float extraForceX = Random.Range(15, 20);
            float forceY = Random.Range(100, 300);
            float torqueZ = Random.Range(400, 550);
            float torqueX = Random.Range(400, 550);
            // Unparenting first means the part moves on its own once this object or the plane
            // moves or is removed.
            objects[i].transform.parent = null;
            objects[i].AddComponent<Rigidbody>();
            objects[i].GetComponent<Rigidbody>().AddForce(planeScript.speed + planeScript.speedAdd + extraForceX, forceY, 0f);
            objects[i].GetComponent<Rigidbody>().AddTorque(torqueX, 0, torqueZ);
            Destroy(objects[i], 6f);
        }
    }

    // Update is called once per frame
    void Update () {
	}
}
