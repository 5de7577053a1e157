using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.EventSystems;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Analytics;
using System.Linq;
using Prime31;

/// <summary>
/// Scrollable level map: button setup, touch scrolling with fling, and stopper clouds that block
/// progress until enough stars are held or coins paid.
/// </summary>
public class MapController : MonoBehaviour {

    public static readonly string stopperName = "Clouds";
    public static readonly string stopperTutorialName = "StopperTutorial";
    public static readonly string starsName = "Stars";

    public Transform map;

    // Camera controls
    Transform cameraTransform;
    Camera mainCamera;
    public static string levelToCenterCamera;
    float cameraBottomLimit;
    float cameraTopLimit;
    float currentTopLimit;

    // Level stopper
    int cupsDifference;
    int amountNeededToSkipStopper;
    public GameObject levelStopperUi;
    public GameObject notEnoughCoinsUi;
    public Transform insufficientLevelsAndCupsPanel;

    int lastUnlockedLevel;
    public Sprite[] starsSprites;
    public Sprite unlockedLevelSprite;

    /// <summary>
    /// Each star adds this many points to the total player score.
    /// </summary>
    int starPoints = 25000;

    Vector2 direction;
    bool isDragging = false;
    float previousY;
    float currentSpeed = 0f;

    // Speed acceleration limitation
    float accelerationSpeed = 3000f;
    /// <summary>
    /// Cap on the camera's step per frame, in world units, in either direction.
    /// </summary>
    float maxSpeed = 3;
    /// <summary>
    /// Rate per second at which the fling speed decays to zero while not exactly one finger is
    /// down.
    /// </summary>
    float decelerationSpeed = 2;

    Collider2D selectedButton;

    /// <summary>
    /// Mask for layer 9 only; OverlapPoint ignores colliders on other layers.
    /// </summary>
    int buttonsLayer = 1 << 9;

    /// <summary>
    /// Coins charged per missing star to skip a stopper.
    /// </summary>
    int cupPrice = 400;

    WorldMapButton currentStopperButton;

    /// <summary>
    /// Per-frame drag displacements normalized by screen height; averaged on release to give the
    /// fling speed.
    /// </summary>
    List<float> speedBuffer = new List<float>();

    void Awake() {
        SetTopPlayerScore();

        mainCamera = Camera.main;
        cameraTransform = mainCamera.transform;

        // Height over width; 1.333, 1.5 and 1.6 each match within 0.09, anything else takes 25.3,
        // e.g. 1920x1080 portrait is 1.778.
        var screenDimension = (Screen.height * 1.0f) / Screen.width;

        float size;
        if (Mathf.Abs(screenDimension - 1.333f) <= 0.09f) {
            size = 18.8f;
        } else if (Mathf.Abs(screenDimension - 1.5f) <= 0.09f) {
            size = 21.45f;
        } else if (Mathf.Abs(screenDimension - 1.6f) <= 0.09f) {
            size = 22.7f;
        } else {
            size = 25.3f;
        }

        cameraTransform.GetComponent<Camera>().orthographicSize = size;

        var renderers = map.GetComponentsInChildren<SpriteRenderer>();

        // The first and last child renderers are taken as the bottom and top map images; limits
        // keep the camera's half-height inside the map, e.g. bottom edge -40 with size 18.8 gives
        // -21.2.
        var firstImage = renderers[0];
        var mapBottomEdge = firstImage.transform.position.y - firstImage.bounds.extents.y;
        cameraBottomLimit = mapBottomEdge + size;

        var lastImage = renderers[renderers.Length - 1];
        var mapTopEdge = lastImage.transform.position.y + lastImage.bounds.extents.y;
        // currentTopLimit starts at the full map and is lowered in Start to the first stopper.
        currentTopLimit = cameraTopLimit = mapTopEdge - size;

        var position = cameraTransform.position;
        position.y = cameraBottomLimit;
        cameraTransform.position = position;

        // Hack for the camera views
        GameObject.FindWithTag("CoinsAndStarsPanel").GetComponent<CoinsAndStarsPanel>().UpdatePanel();
    }

    void Start() {
        lastUnlockedLevel = GeneralDataRepository.instance.GetLastUnlockedLevelIndex();

        var buttons = GameObject.FindGameObjectWithTag("WorldMapButtonsContainer").transform.GetComponentsInChildren<WorldMapButton>();

        // Buttons must be in the same order as levels and at least as many, or the index fails.
        for (var i = 0; i < LevelInfoRepository.levels.Length; i++) {
            // Configure the sceneName
            var button = buttons[i];
            button.sceneName = LevelInfoRepository.levels[i].sceneName;

            // If the level is unlocked, set the appropriate image
            if (i <= lastUnlockedLevel) {
                button.GetComponent<SpriteRenderer>().sprite = unlockedLevelSprite;
            }

            // Set the level numbers onto the buttons
            button.GetComponentInChildren<Text>().text = (i + 1).ToString();

            // Set the achieved star images
            var levelData = GeneralDataRepository.instance.FindLevelDataByLevelName(LevelInfoRepository.levels[i].sceneName);

            // stars 1..n map to starsSprites[0..n-1]; zero stars keeps the default sprite.
            if (levelData.stars > 0) {
                button.transform.Find(starsName).GetComponent<SpriteRenderer>().sprite = starsSprites[levelData.stars - 1];
            }

            var stopper = new KeyValuePair<string, bool>(LevelInfoRepository.levels[i].sceneName, false);

            // Check if this level has its stopper broken
            if (LevelInfoRepository.levels[i].stopperStars > 0 && !levelData.isStopperBroken) {
                stopper = new KeyValuePair<string, bool>(stopper.Key, true);

                // Check if this level should display the stopper`s tutorial label
                if (i == lastUnlockedLevel) {
                    var stopperTransform = button.transform.Find(stopperName);

                    stopperTransform.Find(stopperTutorialName).gameObject.SetActive(true);
                }
            } else {
                LevelInfoRepository.levels[i].stopperStars = 0;

                // Destroy the cloud if it exists
                var stopperTransform = button.transform.Find(stopperName);

                // Find returns null for buttons without a cloud.
                if (stopperTransform != null) {
                    Destroy(stopperTransform.gameObject);
                }
            }
        }

        // Must follow the loop, which zeroes broken stoppers, and precede SetCameraPosition, which
        // clamps to currentTopLimit.
        SetCurrentTopLimit();
        SetCameraPosition();
        TranslateTexts();

        MusicManager.instance.CheckCorrectMusic();
    }

    void SetTopPlayerScore() {
        // Sum of highscores plus stars times 25000, e.g. highscores 12000 and 8000 with 3 stars
        // give 95000.
        var totalScore = LevelInfoRepository.levels.Select(l => GeneralDataRepository.instance.FindLevelDataByLevelName(l.sceneName))
            .Select(d => d.highscore).Sum() + GeneralDataRepository.instance.GetStars() * starPoints;

        GeneralDataRepository.instance.SaveTotalPlayerScore(totalScore);

        if (PlayGameServices.isSignedIn()) {
            PlayGameServices.submitScore("YOUR_LEADERBOARD_ID", totalScore, string.Empty);
        }
    }

    void TranslateTexts() {
        var canvasTransform = GameObject.FindWithTag("Canvas").transform;

        canvasTransform.Find("NotEnoughCoinsPanel/Description").GetComponent<Text>().text = I18n.Translate(StringKey.NotEnoughCoins);

        canvasTransform.Find("OutOfLivesPanel/MainPanel/OutOfLivesTitle").GetComponent<Text>().text = I18n.Translate(StringKey.OutOfLivesTitle);
        canvasTransform.Find("OutOfLivesPanel/MainPanel/OutOfLivesContent").GetComponent<Text>().text = I18n.Translate(StringKey.OutOfLivesContent);
    }

    public void BackButtonPressed() {
        CommonUIAudioManager.instance.PlayRewardedVideoSound();

        LoadingManager.instance.LoadLevel("MainScene");
    }

    void SetCurrentTopLimit() {
        // The camera may rise at most 20 units above the first remaining stopper in level order.
        var firstStopper = LevelInfoRepository.levels.FirstOrDefault(b => b.stopperStars > 0);

        if (firstStopper != null) {
            var stopperPosition = GameObject.FindGameObjectsWithTag("WorldMapButton").Select(b => b.GetComponent<WorldMapButton>())
                .Single(b => b.sceneName == firstStopper.sceneName).transform.position;

            currentTopLimit = stopperPosition.y - 20f;
        } else {
            currentTopLimit = cameraTopLimit;
        }
    }

    void Update() {
        CheckMovement();

        if (Input.GetKeyDown(KeyCode.Escape)) {
            LoadingManager.instance.LoadLevel("MainScene");
        }
    }

    void CheckMovement() {
        // A touch over UI also halts fling decay and movement, since this returns first.
        if (EventSystem.current.IsPointerOverGameObject(0)) {
            return;
        }

        // Multi-touch never drags; with no single touch, speed only decays.
        if (Input.touches.Count() == 1) {
            var touch = Input.GetTouch(0);

            if (touch.phase == TouchPhase.Began) {
                TouchBegin(touch.position);
            } else if (touch.phase == TouchPhase.Moved) {
                TouchMoved(touch.position);
            } else if (touch.phase == TouchPhase.Stationary || touch.phase == TouchPhase.Canceled) {
                // A finger held still or cancelled stops scrolling and drops the fling samples.
                speedBuffer.Clear();
                currentSpeed = 0f;
            } else if (touch.phase == TouchPhase.Ended) {
                TouchEnd(touch.position);
            }
        } else if (currentSpeed != 0f) {
            currentSpeed = Mathf.MoveTowards(currentSpeed, 0f, Time.deltaTime * decelerationSpeed);
        }

        if (currentSpeed != 0f) {
            var position = cameraTransform.position;
            position.y = Mathf.Clamp(cameraTransform.position.y + currentSpeed, cameraBottomLimit, currentTopLimit);
            cameraTransform.position = position;
        }
    }

    void TouchBegin(Vector2 position) {
        currentSpeed = 0f;
        speedBuffer.Clear();
        previousY = position.y;
        selectedButton = CheckButtonTouch(position);
    }

    void TouchMoved(Vector2 position) {
        float currentY = position.y;
        // A finger moving down gives positive displacement, which moves the camera up.
        float displacement = previousY - currentY;
        previousY = currentY;

        // Normalizing by screen height makes a swipe scroll the same on any resolution.
        var normalizedDisplacement = displacement / Screen.height;

        speedBuffer.Add(normalizedDisplacement);
        SetScrollSpeed(normalizedDisplacement);
    }

    void TouchEnd(Vector2 position) {
        // Averaging keeps a small last move from cancelling the fling.
        if (speedBuffer.Count > 0) {
            SetScrollSpeed(speedBuffer.Average());
            speedBuffer.Clear();
        } else {
            currentSpeed = 0f;
        }

        var otherButton = CheckButtonTouch(position);

        // Only a tap that starts and ends on the same button counts; dragging off it selects
        // nothing.
        if (selectedButton != null && otherButton != null && otherButton.Equals(selectedButton)) {
            var buttonComponent = otherButton.GetComponent<WorldMapButton>();

            if (buttonComponent != null && GeneralDataRepository.instance.GetLevelIndex(buttonComponent.sceneName) <= lastUnlockedLevel) {
                // Disabling stops Update, so no further input is handled while the level loads.
                enabled = false;
                otherButton.GetComponent<Animator>().SetTrigger("ButtonSelected");

                CommonUIAudioManager.instance.PlayStartButtonSound();

                StartCoroutine(PlayLevel(buttonComponent.sceneName));
            } else {
                // Buttons past the last unlocked level fall through to the stopper check.
                CheckStopper(otherButton.GetComponentInParent<WorldMapButton>());
            }
        }
    }

    void SetScrollSpeed(float displacement) {
        // e.g. 0.01 of screen at 1/60 s: 0.01 x 0.0167 x 3000 = 0.5 units per frame, under the cap
        // of 3.
        currentSpeed = Mathf.Clamp(displacement * Time.deltaTime * accelerationSpeed, -maxSpeed, maxSpeed);
    }

    Collider2D CheckButtonTouch(Vector2 position) {
        return Physics2D.OverlapPoint(mainCamera.ScreenToWorldPoint(position), buttonsLayer);
    }

    void SetCurrentCameraSpeed() {
        var currentY = Input.mousePosition.y;
        var displacement = previousY - currentY;
        previousY = currentY;

        currentSpeed = Mathf.Clamp(displacement / Screen.height * Time.deltaTime * accelerationSpeed, -maxSpeed, maxSpeed);
    }

    Collider2D CheckButtonTouch() {
        return Physics2D.OverlapPoint(mainCamera.ScreenToWorldPoint(Input.mousePosition), buttonsLayer);
    }

    IEnumerator PlayLevel(string levelName) {
        // Static, so the map centres on this level when it is loaded again.
        levelToCenterCamera = levelName;

        // Loading waits half a second after the selection animation is triggered.
        yield return new WaitForSeconds(0.5f);

        if (MusicManager.instance != null) {
            Destroy(MusicManager.instance.gameObject);
        }

        LoadingManager.instance.LoadLevel(levelName);
    }

    void CheckStopper(WorldMapButton buttonComponent) {
        var levelInfo = LevelInfoRepository.levels.Single(l => l.sceneName == buttonComponent.sceneName);

        // A stopper can only be cleared on the last unlocked level; any other shows the star
        // requirement.
        if (GeneralDataRepository.instance.GetLastUnlockedLevelIndex() != GeneralDataRepository.instance.GetLevelIndex(buttonComponent.sceneName)) {
            insufficientLevelsAndCupsPanel.Find("Text").GetComponent<Text>().text = string.Format(I18n.Translate(StringKey.InsufficientLevelsAndCups), levelInfo.stopperStars);
            CommonUIAudioManager.instance.PlayWhistleSound();
            insufficientLevelsAndCupsPanel.gameObject.SetActive(true);
        } else if (GeneralDataRepository.instance.GetStars() < levelInfo.stopperStars) {
            currentStopperButton = buttonComponent;
            // e.g. stopper needs 10 stars, player has 7: 3 x 400 = 1200 coins.
            cupsDifference = levelInfo.stopperStars - GeneralDataRepository.instance.GetStars();
            amountNeededToSkipStopper = cupsDifference * cupPrice;

            GameObject.FindWithTag("Canvas").transform.Find("LevelStopperPanel/Text").GetComponent<Text>().text = string.Format(I18n.Translate(StringKey.NotEnoughStars), levelInfo.stopperStars);

            levelStopperUi.transform.Find("PayCoinsButton/CoinsToSkip").GetComponent<Text>().text = amountNeededToSkipStopper.ToString();
            levelStopperUi.SetActive(true);
        } else {
            BreakStopper(buttonComponent);
        }
    }

    void SetCameraPosition() {
        var camerasLevelIndex = 0;

        if (!String.IsNullOrEmpty(levelToCenterCamera)) {
            camerasLevelIndex = GeneralDataRepository.instance.GetLevelIndex(MapController.levelToCenterCamera);
        } else if (lastUnlockedLevel >= LevelInfoRepository.levels.Length) {
            camerasLevelIndex = LevelInfoRepository.levels.Length - 1;
        } else {
            // When the newest level is behind a stopper, the level before it is centred.
            camerasLevelIndex = LevelInfoRepository.levels[lastUnlockedLevel].stopperStars > 0 ? lastUnlockedLevel - 1 : lastUnlockedLevel;
        }

        var sceneName = LevelInfoRepository.levels[camerasLevelIndex].sceneName;

        var buttonTransform = GameObject.FindGameObjectsWithTag("WorldMapButton")
            .Single(b => b.GetComponent<WorldMapButton>().sceneName == sceneName).transform;

        var yPosition = buttonTransform.position.y;

        var position = cameraTransform.position;
        position.y = Mathf.Clamp(yPosition, cameraBottomLimit, currentTopLimit);
        cameraTransform.position = position;
    }

    public void LockerRoomButtonPressed() {
        CommonUIAudioManager.instance.PlayRewardedVideoSound();

        LoadingManager.instance.LoadLevel("LockerRoom");
    }

    public void LevelStopperAcceptButtonPressed() {
        CommonUIAudioManager.instance.PlayBackButtonSound();

        levelStopperUi.GetComponent<Animator>().SetTrigger("PanelOut");
    }

    public void InsufficientLevelsAndCupsPanelAcceptButtonPressed() {
        CommonUIAudioManager.instance.PlayBackButtonSound();

        insufficientLevelsAndCupsPanel.GetComponent<Animator>().SetTrigger("PanelOut");
    }

    public void NoEnoughCoinsPanelAcceptButtonPressed() {
        notEnoughCoinsUi.GetComponent<Animator>().SetTrigger("PanelOut");
    }

    public void StoreButtonPressed() {
        CommonUIAudioManager.instance.PlayRewardedVideoSound();

        LoadingManager.instance.LoadLevel("Shop");
    }

    public void PayAmountToSkipStopperPressed() {
        // Uses the amount and button stored by the last CheckStopper call.
        if (GeneralDataRepository.instance.coins >= amountNeededToSkipStopper) {
            CommonUIAudioManager.instance.PlayBuyCoinsSound();

            BreakStopper(currentStopperButton);

            levelStopperUi.GetComponent<Animator>().SetTrigger("PanelOut");
            GeneralDataRepository.instance.coins -= amountNeededToSkipStopper;

            CoinsAndStarsPanel.instance.UpdatePanel();

            Analytics.CustomEvent("levelStopperSkipped", new Dictionary<string, object>() {
                    { "levelIndex", lastUnlockedLevel },
                    { "amountNeededToSkipStopper", amountNeededToSkipStopper }
            });
        } else {
            notEnoughCoinsUi.SetActive(true);
        }
    }

    void BreakStopper(WorldMapButton buttonComponent) {
        var cloudParticle = Resources.Load<GameObject>("Particles/ParticleStopperCompleted");
        var position = buttonComponent.transform.position;

        Instantiate(cloudParticle, position, Quaternion.Euler(0f, 0f, 0f));

        CommonUIAudioManager.instance.PlayFireworksSound();

        var stopper = buttonComponent.transform.Find(stopperName);
        stopper.GetComponent<Animator>().SetTrigger("Vanish");

        CommonUIAudioManager.instance.PlayCloudVanishSound();

        var stopperTutorial = buttonComponent.transform.Find(stopperName + "/" + stopperTutorialName);

        // Saved as broken so Start removes the cloud on later visits; the top limit then moves to
        // the next stopper.
        buttonComponent.stopperStars = 0;

        var levelData = GeneralDataRepository.instance.FindLevelDataByLevelName(buttonComponent.sceneName);
        levelData.isStopperBroken = true;
        GeneralDataRepository.instance.SaveLevelData(buttonComponent.sceneName, levelData);

        SetCurrentTopLimit();
    }

    public void ShowRewardedVideo() {
        UniversalChartboostManager.instance.ShowRewardedVideo();
    }
}
