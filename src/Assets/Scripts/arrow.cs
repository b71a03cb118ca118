using UnityEngine;

public class arrow : MonoBehaviour {
    // Use this for initialization
    void Start() {

    }

    // Update is called once per frame
    void Update() {
        // Stays 5 units ahead of the plane in x at its height, keeping its own z.
        transform.position = new Vector3(plane.instance.transform.position.x + 5f, plane.instance.transform.position.y, transform.position.z);
    }
}
