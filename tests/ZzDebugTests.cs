using System.Linq;
using UnityEngine;
using Xunit;
public class ZzDebugTests : MatchTest
{
	[Fact]
	public void Dbg()
	{
		PlayerPrefs.SetString(PlayerLockerRoom.selectedPlayerSkinKey, "EuropeanAltSkin");
		PlayerPrefs.SetInt("LastUnlockedLevelIndex", 2);
		System.Console.Error.WriteLine("DBG " + Host.Start("Xevi_StageE01"));
		System.Console.Error.WriteLine("DBG " + Run("click " + Buttons + "PlayButton"));
		foreach (var g in Object.FindObjectsOfType<SkinnedMeshRenderer>())
			System.Console.Error.WriteLine("DBG " + g.transform.parent?.parent?.name + "/" + g.transform.parent?.name + " " + string.Join(",", g.materials.Select(m => m.mainTexture?.name)));
	}
}
