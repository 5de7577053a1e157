using System;
using System.Linq;
using UnityEngine;

public class RivalLockerRoom : LockerRoomBase
{
	protected override void Initialize ()
	{
		LevelInfo currentLevelInfo = GeneralDataRepository.instance.GetCurrentLevelInfo();

		try
		{
			// Single throws if zero or several equipments match; the error is only logged and
			// equipment keeps its previous value.
			equipment = ProductInfo.equipments.Single(e => e.id == currentLevelInfo.equipmentId);
		}
		catch(InvalidOperationException e)
		{
			Debug.LogError("No se ha encontrado equipación para el rival. " + e.Message);
		}
		
		race = currentLevelInfo.race;
		Race playerRace = GetComponent<PlayerLockerRoom>().GetPlayerRace();

		// Avoids both teams having the same race by switching to its twin: the matching "Alt" value,
		// or the base race when the level's race is already an "Alt" one.
		if(race == playerRace)
		{
			string raceString = race.ToString().EndsWith("Alt") ? race.ToString().Replace("Alt", "") : race.ToString() + "Alt";
			race = (Race)Enum.Parse(typeof(Race), raceString);
		}

		boots = ProductInfo.boots.First();
		crest = ProductInfo.crests.First();
	}

	public void EquipGoalkeeper(SkinnedMeshRenderer playerRenderer)
	{
		// Assumes the renderer has at least 7 materials; slots 4 and 5 are left untouched.
		playerRenderer.materials[0].mainTexture = repo.GetSkin("Goalkeeper" + skinTypes[UnityEngine.Random.Range(0, skinTypes.Count)] + "Skin");
		playerRenderer.materials[1].mainTexture = repo.GetShirt("GoalkeeperShirt");
		playerRenderer.materials[2].mainTexture = repo.GetShorts("GoalkeeperShorts");
		playerRenderer.materials[3].mainTexture = GetBoots();
		playerRenderer.materials[6].mainTexture = GetHair();
		playerRenderer.materials[6].SetColor("_EmisColor", GetHairColor());
	}
}
