using UnityEngine;
using Xunit;

public class SceneHelperTests : MatchTest
{
	[Fact]
	public void TheCameraFollowsTheHolderAndFocusesTheGoalOnAWin()
	{
		Play();
		PassTo("Player4");
		Wait(1);
		var cam = Camera.main.transform;
		Assert.Equal(new Vector3(0, 22, 24), cam.position); // 4 ahead of him
		Shoot();
		Wait(2);
		Assert.True(GameObject.FindWithTag("Stadium").transform.Find("Grades").gameObject.activeSelf);
		Assert.True(cam.position.y < 22 && cam.position.z < 24, "camera at " + cam.position);
		Assert.True(cam.forward.z > 0.1f, "camera looks along " + cam.forward);
	}

	static Vector2 Face(string footballer) =>
		GameObject.Find(footballer + "/TikiPlayer/Character").GetComponent<Renderer>().materials[4].mainTextureOffset;

	[Fact]
	public void FacesShowOnTheFootballersModels()
	{
		Play();
		Assert.Equal(new Vector2(0.71f, 0.38f), Face("Rival1")); // confident
		PassTo("Player3");
		Wait(1);
		Tap("Rival3");
		Wait(0.5f);
		Assert.Equal(new Vector2(0.71f, 0.72f), Face("Rival3")); // happy: the rivals won
		Assert.Equal(new Vector2(0.05f, 0.38f), Face("Player4")); // sad
	}
}
