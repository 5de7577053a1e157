using System;
using UnityEngine;

/// <summary>
/// One mission of the level, added to the GameController object by MissionManager. Mission i of
/// the level owns bit i of the level's missions mask.
/// </summary>
public abstract class Mission : MonoBehaviour {

    public int required;

    public int current { get; protected set; }

    bool isCompleted;

    protected abstract string description { get; }

    public string translatedDescription {
        get {
            return string.Format(description, Array.ConvertAll(PickValuesForTranslation(), v => (object)v));
        }
    }

    /// <summary>
    /// Called by MissionManager once the scene's objects exist, so missions can find them and
    /// listen to their events.
    /// </summary>
    public void Initialize() {
        current = 0;
        DoInitialize();
    }

    protected abstract void DoInitialize();

    protected virtual int[] PickValuesForTranslation() {
        return new[] { required };
    }

    protected void CheckCompletion() {
        if (current >= required) {
            MissionCompleted();
        }
    }

    /// <summary>
    /// Runs once per match. A mission already earned in an earlier win stays struck through and
    /// does not show the completed panel again.
    /// </summary>
    protected void MissionCompleted() {
        if (isCompleted) {
            return;
        }
        isCompleted = true;

        LevelData levelData = GameManager.instance.levelData;
        int bit = 1 << Array.IndexOf(GetComponent<MissionManager>().missions, this);

        if ((levelData.missionsMask & bit) == 0) {
            levelData.missionsMask |= bit;
            GetComponent<UiManager>().ShowMissionCompleted(translatedDescription);
        }
    }
}
