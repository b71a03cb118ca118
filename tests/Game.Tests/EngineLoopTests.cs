using System.Linq;
using UnityEngine;
using Xunit;

// The frame loop runs the game's own components: the control tower sends its planes across the map, the menu clouds drift.
public class EngineLoopTests
{
	[Fact]
	public void ControlTowerSendsAPlaneEveryFewSeconds()
	{
		Host.Reset();
		controlTower tower = null;
		Host.RegisterScene("tower", () =>
		{
			tower = new GameObject("tower").AddComponent<controlTower>();
			tower.planes = new GameObject[5];
			for (int i = 0; i < 5; i++) { tower.planes[i] = new GameObject("towerPlane" + i); tower.planes[i].transform.position = new Vector3(i, 2, 0); }
		});
		Host.LoadScene("tower");
		Host.Run(0.1f);
		Assert.Single(Object.FindObjectsOfType<GameObject>(), go => go.name.EndsWith("(Clone)"));
		Host.Run(20f);
		int sent = Object.FindObjectsOfType<GameObject>().Count(go => go.name.EndsWith("(Clone)"));
		Assert.InRange(sent, 3, 5);
	}

	[Fact]
	public void MenuCloudsDriftAtTheirOwnSpeeds()
	{
		Host.Reset();
		var backs = new GameObject[5];
		Host.RegisterScene("clouds", () =>
		{
			for (int i = 0; i < 5; i++) backs[i] = new GameObject("back" + i, typeof(MeshRenderer));
			new GameObject("clouds").AddComponent<mmenuClouds>().backs = backs;
		});
		Host.LoadScene("clouds");
		Host.Run(1f);
		float near = backs[0].GetComponent<Renderer>().material.mainTextureOffset.x, far = backs[4].GetComponent<Renderer>().material.mainTextureOffset.x;
		Assert.Equal(0.025f, near, 3);
		Assert.Equal(near / 6, far, 4);
	}
}
