/*
 * Starts a fresh game for each test through Play and checks what the menu commands leave behind:
 * the loaded scene, the printed log and which objects exist. These checks read global state, so
 * each one must come right after the commands it tests.
 */
using System.IO;
using UnityEngine;
using Xunit;

// The main menu through the player's commands: play (M1), leaderboard (M2), Facebook (M3), clouds and screenshot (M4).
public class MenuTests
{
	[Fact]
	public void M1_PlayOpensTheTakeoffTutorialFirstThenTheMap()
	{
		var p = new Play();
		p.Do("tap play\nwait 1");
		Assert.Equal("tutorialTakeoff", Application.loadedLevelName);
		// With takeofftutorial already 1 in the save, play skips the tutorial.
		p = new Play("takeofftutorial", 1);
		p.Do("tap play\nwait 1");
		Assert.Equal("map", Application.loadedLevelName);
	}

	[Fact]
	public void M2_LeaderAsksForTheLeaderboardAndIsNotSignedIn()
	{
		Assert.Contains("leaderboard: not signed in", new Play().Do("tap leader"));
		Assert.Equal("mainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void M3_FacebookLoginIsRefusedAndTheMenuStaysLoggedOut()
	{
		var p = new Play();
		Assert.Contains("log: FB not logged in", p.Do("show"));
		Assert.Contains("not signed in to Facebook", p.Do("click FBLogin"));
		Assert.NotNull(GameObject.Find("FBLogin"));
		Assert.Null(GameObject.Find("FBName"));
		Assert.Null(GameObject.Find("FBPicture"));
	}

	[Fact]
	public void M4_CloudsDriftAndTheMenuTakesAScreenshot()
	{
		string shot = Path.Combine(Path.GetTempPath(), "1");
		// Deleted first so that the check below proves the new game wrote it.
		File.Delete(shot);
		var p = new Play();
		Assert.True(File.Exists(shot));
		Material near = GameObject.Find("cloudLayer0").GetComponent<Renderer>().material;
		float before = near.mainTextureOffset.x;
		p.Do("wait 2");
		// Two seconds moving the offset by about 0.05 means about 0.025 a second.
		Assert.InRange(near.mainTextureOffset.x - before, 0.049f, 0.051f);
	}
}
