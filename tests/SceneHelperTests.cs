/*
 * Checks what a Stage 1 match shows on screen: the camera following the holder and turning to the
 * goal after a win, face textures for each mood, scrolling boards, a burned rival's ragdoll, the
 * winners' celebration and the walking rival in the main menu.
 */
using UnityEngine;
using Xunit;

public class SceneHelperTests : PlayTest
{
	[Fact]
	public void TheCameraFollowsTheHolderAndFocusesTheGoalOnAWin()
	{
		Play();
		PassTo("Player4");
		Wait(1);
		var cam = Camera.main.transform;
		// The camera's exact place after the pass is checked, so any change to its follow offset
		// breaks this line.
		Assert.Equal(new Vector3(0, 22, 24), cam.position); // 4 ahead of him
		Shoot();
		Wait(2);
		Assert.True(GameObject.FindWithTag("Stadium").transform.Find("Grades").gameObject.activeSelf);
		Assert.True(cam.position.y < 22 && cam.position.z < 24, "camera at " + cam.position);
		// After the goal the camera moves lower and closer than its follow position and looks
		// along +z, toward the goal.
		Assert.True(cam.forward.z > 0.1f, "camera looks along " + cam.forward);
	}

	/// <summary>
	/// The fifth material's texture offset picks the face; tests compare it with fixed offsets for
	/// each mood.
	/// </summary>
	static Vector2 Face(string footballer) =>
		GameObject.Find(footballer + "/TikiPlayer/Character").GetComponent<Renderer>().materials[4].mainTextureOffset;

	[Fact]
	public void FacesShowOnTheFootballersModels()
	{
		Play();
		Assert.Equal(new Vector2(0.71f, 0.38f), Face("Rival1")); // confident
		PassTo("Player3");
		Wait(1);
		// A pass to a rival loses the match, which switches both teams' faces.
		Tap("Rival3");
		Wait(0.5f);
		Assert.Equal(new Vector2(0.71f, 0.72f), Face("Rival3")); // happy: the rivals won
		Assert.Equal(new Vector2(0.05f, 0.38f), Face("Player4")); // sad
	}

	[Fact]
	public void BoardsScrollABurnedRivalFallsWinnersCelebrateAndTheMenuRivalWalks()
	{
		PlayWith("Stage 1", PerkId.Fireball);
		Tap("Player1"); // fires the fireball
		Wait(0.6f);
		Assert.True(GameObject.FindWithTag("Stadium").transform.Find("Boards").GetComponent<Renderer>().materials[0].mainTextureOffset.x > 0);
		PassTo("Player3");
		PassTo("Player4");
		Until(() => GameObject.Find("Rival3").GetComponent<RivalController>() == null); // he comes for Player4 and burns
		Wait(1); // the burn clip's end
		var rival = GameObject.Find("Rival3/TikiPlayer");
		Assert.True(rival.GetComponent<RagdollActivator>().ragdoll.activeSelf);
		Assert.False(rival.GetComponent<Animator>().enabled);
		Shoot();
		Wait(1);
		// WinAnimation is picked from 0 to 2.
		Assert.InRange((int)Get<Animator>("Player4/TikiPlayer").parameters["WinAnimation"], 0, 2);
		Open("MainScene");
		Wait(2);
		Assert.True(Vector3.Distance(GameObject.Find("Rival").transform.position, new Vector3(2, 0, -2)) < 0.5f);
	}
}
