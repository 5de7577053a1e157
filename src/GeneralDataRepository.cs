using System;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The player's saved progress. Everything is read from and written to PlayerPrefs on every call,
/// so nothing is cached and progress survives a restart. Levels are identified by their sceneName
/// in LevelInfoRepository.levels; the current level is the active scene.
/// </summary>
public class GeneralDataRepository
{
    const string coinsKey = "Coins";
    const string lastUnlockedLevelIndexKey = "LastUnlockedLevelIndex";
    const string totalPlayerScoreKey = "TotalPlayerScore";
    const string unlockedPerksKey = "UnlockedPerks";
    const string callToActionLockerRoomKey = "CallToActionLockerRoom";
    const string hideRateKey = "HideRate";
    // Per level: "Level." + sceneName + ".Highscore" and so on.
    const string levelKeyPrefix = "Level.";

    /// <summary>
    /// Coins earned per point of score: a score of 12000 gives 120 coins.
    /// </summary>
    const int pointsPerCoin = 100;

    static GeneralDataRepository _instance;

    /// <summary>
    /// Made on first use, so it is available from any scene without a scene object.
    /// </summary>
    public static GeneralDataRepository instance {
        get {
            if (_instance == null) {
                _instance = new GeneralDataRepository();
            }
            return _instance;
        }
    }

    public int coins {
        get {
            return PlayerPrefs.GetInt(coinsKey, 0);
        }
        set {
            PlayerPrefs.SetInt(coinsKey, value);
        }
    }

    /// <summary>
    /// A new LevelData each call, so callers change their copy and save it with SaveLevelData. A
    /// level never played gives highscore 0 and no missions.
    /// </summary>
    public LevelData FindLevelDataByLevelName(string sceneName) {
        string key = levelKeyPrefix + sceneName;

        return new LevelData {
            highscore = PlayerPrefs.GetInt(key + ".Highscore", 0),
            missionsMask = PlayerPrefs.GetInt(key + ".MissionsMask", 0),
            isStopperBroken = PlayerPrefs.GetInt(key + ".StopperBroken", 0) == 1
        };
    }

    public void SaveLevelData(string sceneName, LevelData levelData) {
        string key = levelKeyPrefix + sceneName;

        PlayerPrefs.SetInt(key + ".Highscore", levelData.highscore);
        PlayerPrefs.SetInt(key + ".MissionsMask", levelData.missionsMask);
        PlayerPrefs.SetInt(key + ".StopperBroken", levelData.isStopperBroken ? 1 : 0);
    }

    /// <summary>
    /// -1 when no level has this scene name.
    /// </summary>
    public int GetLevelIndex(string sceneName) {
        return Array.FindIndex(LevelInfoRepository.levels, l => l.sceneName == sceneName);
    }

    public int GetCurrentLevelIndex() {
        return GetLevelIndex(SceneManager.GetActiveScene().name);
    }

    /// <summary>
    /// Null when the active scene is not a level.
    /// </summary>
    public LevelInfo GetCurrentLevelInfo() {
        int index = GetCurrentLevelIndex();
        return index < 0 ? null : LevelInfoRepository.levels[index];
    }

    public LevelData GetLevelDataFromCurrentLevel() {
        return FindLevelDataByLevelName(SceneManager.GetActiveScene().name);
    }

    /// <summary>
    /// The first level is always unlocked, and the last one at most.
    /// </summary>
    public int GetLastUnlockedLevelIndex() {
        return PlayerPrefs.GetInt(lastUnlockedLevelIndexKey, 0);
    }

    /// <summary>
    /// Passing the last unlocked level unlocks the one after it; passing an older level, or the
    /// last one, changes nothing.
    /// </summary>
    public void UnlockNextLevel() {
        int index = GetCurrentLevelIndex();

        if (index >= 0 && index == GetLastUnlockedLevelIndex() && NextLevelExists()) {
            PlayerPrefs.SetInt(lastUnlockedLevelIndexKey, index + 1);
        }
    }

    public bool NextLevelExists() {
        return GetCurrentLevelIndex() + 1 < LevelInfoRepository.levels.Length;
    }

    /// <summary>
    /// The sum of every level's stars, one per completed mission.
    /// </summary>
    public int GetStars() {
        int stars = 0;

        foreach (LevelInfo level in LevelInfoRepository.levels) {
            stars += FindLevelDataByLevelName(level.sceneName).stars;
        }
        return stars;
    }

    public int GetTotalPlayerScore() {
        return PlayerPrefs.GetInt(totalPlayerScoreKey, 0);
    }

    public void SaveTotalPlayerScore(int totalScore) {
        PlayerPrefs.SetInt(totalPlayerScoreKey, totalScore);
    }

    public int GetCoinsByScore(int score) {
        return score / pointsPerCoin;
    }

    public void UnlockPerk(PerkId perkId) {
        if (!IsPerkUnlocked(perkId)) {
            string perks = PlayerPrefs.GetString(unlockedPerksKey, string.Empty);
            PlayerPrefs.SetString(unlockedPerksKey, perks.Length == 0 ? perkId.ToString() : perks + "," + perkId);
        }
    }

    public bool IsPerkUnlocked(PerkId perkId) {
        string[] perks = GetUnlockedPerks();
        return perks != null && Array.IndexOf(perks, perkId.ToString()) >= 0;
    }

    /// <summary>
    /// The PerkId names of the unlocked perks, or null while none is unlocked.
    /// </summary>
    public string[] GetUnlockedPerks() {
        string perks = PlayerPrefs.GetString(unlockedPerksKey, string.Empty);
        return perks.Length == 0 ? null : perks.Split(',');
    }

    /// <summary>
    /// True while the prompt has not been turned off and the coins pay for a kit not bought yet.
    /// </summary>
    public bool LoadCallToActionLockerRoom() {
        if (PlayerPrefs.GetInt(callToActionLockerRoomKey, 1) == 0) {
            return false;
        }

        int coinsCount = coins;
        foreach (Equipment equipment in ProductInfo.equipments) {
            if (!equipment.purchased && equipment.price <= coinsCount) {
                return true;
            }
        }
        return false;
    }

    public void SetCallToActionLockerRoom(bool show) {
        PlayerPrefs.SetInt(callToActionLockerRoomKey, show ? 1 : 0);
    }

    public bool LoadCallToActionRate() {
        return PlayerPrefs.GetInt(hideRateKey, 0) == 0;
    }

    public void HideRateForever() {
        PlayerPrefs.SetInt(hideRateKey, 1);
    }
}
