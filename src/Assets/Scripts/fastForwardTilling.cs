/*
 * Keeps this object under the camera, jittering 1.5–3 units below it each frame, and scrolls its
 * texture by 0.1 per frame. pos wraps within -1 to 0, so the offset stays between 0 and 1.
 */
using UnityEngine;

public class fastForwardTilling : MonoBehaviour {
	private float pos;
	private GameObject cam;
	void Start(){
		cam = Camera.main.gameObject;
	}

	void Update () {
		float rand = Random.Range (1.5f, 3);
		transform.position = new Vector3 (cam.transform.position.x, cam.transform.position.y- rand, transform.position.z);
		pos -= 0.1f;
		if (pos < -1)
			pos++;
		GetComponent<Renderer>().material.mainTextureOffset = new Vector2(-pos,0);
	}
}
