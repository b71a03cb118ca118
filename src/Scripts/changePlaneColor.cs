/*
 * At start, puts the texture chosen by the saved "color" preference onto the renderer material of
 * every object in planeParts. When nothing is saved, "blue" is used. A saved string that matches
 * no case leaves the materials untouched. Reading Renderer.material gives each part its own
 * material instance, so other objects that share the material keep their texture.
 */
using UnityEngine;

public class changePlaneColor : MonoBehaviour {
	
	public GameObject[] planeParts;
    public Texture blue;
    public Texture red;
    public Texture green;
    public Texture royal;
    public Texture black;

	
	// Use this for initialization
	void Start () {
	switch(PlayerPrefs.GetString ("color", "blue")){
			
			case "blue":
				for (int i = 0;i < planeParts.Length;i++){
					planeParts[i].GetComponent<Renderer>().material.mainTexture = blue;
				}
			break;
			case "red":
				for (int i = 0;i < planeParts.Length;i++){
					planeParts[i].GetComponent<Renderer>().material.mainTexture = red;
				}
			break;
			case "green":
				for (int i = 0;i < planeParts.Length;i++){
					planeParts[i].GetComponent<Renderer>().material.mainTexture = green;
				}
			break;
			case "royal":
				for (int i = 0;i < planeParts.Length;i++){
					planeParts[i].GetComponent<Renderer>().material.mainTexture = royal;
				}
			break;
			case "black":
				for (int i = 0;i < planeParts.Length;i++){
					planeParts[i].GetComponent<Renderer>().material.mainTexture = black;
				}
			break;
			

		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
