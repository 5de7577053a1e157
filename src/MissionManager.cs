using System;
using UnityEngine;

/// <summary>
/// Adds one mission component per MissionInfo of the current level, in the level's order.
/// </summary>
public class MissionManager : MonoBehaviour {

    public Mission[] missions { get; private set; }

    void Awake() {
        // Made in Awake so the start panel can show their texts before any Start runs.
        MissionInfo[] missionsInfo = GeneralDataRepository.instance.GetCurrentLevelInfo().missionsInfo;
        missions = new Mission[missionsInfo.Length];

        for (int i = 0; i < missionsInfo.Length; i++) {
            // MissionType Score gives the class ScoreMission.
            Type missionClass = Type.GetType(missionsInfo[i].missionType + "Mission");
            missions[i] = (Mission)gameObject.AddComponent(missionClass);
            missions[i].required = missionsInfo[i].required;
        }
    }

    void Start() {
        // Initialized in Start, once every object of the scene has woken.
        foreach (Mission mission in missions) {
            mission.Initialize();
        }

        UiManager uiManager = GetComponent<UiManager>();
        uiManager.SetMissionsText();
        uiManager.SetMissionsCompletion();
    }
}
