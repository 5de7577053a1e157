using System.Linq;
using UnityEngine;

public class MainSceneRivalLockerRoom : RivalLockerRoom {

    /// <summary>
    /// Equipment, race and boots are random on each call; the crest is always the first one.
    /// </summary>
    protected override void Initialize() {
        equipment = ProductInfo.equipments[Random.Range(0, ProductInfo.equipments.Length)];
        race = RaceInfo.races.Keys.ToList()[Random.Range(0, RaceInfo.races.Count)];
        boots = ProductInfo.boots[Random.Range(0, ProductInfo.boots.Length)];
        crest = ProductInfo.crests.First();
    }

}
