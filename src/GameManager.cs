using System;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Match flow of a level: the start menu, play, the win or the loss, and the buttons of the end
/// panels. Lives on the object tagged GameController, beside UiManager and ScoreManager.
/// </summary>
public class GameManager : MonoBehaviour
{
    public static GameManager instance { get; private set; }

    public event Action win;
    public event Action gameOver;
    public event Action retryButtonClick;

    /// <summary>
    /// Coins paid to count the current level as passed from the game-over panel.
    /// </summary>
    public int skipLevelPrice = 1000;

    /// <summary>
    /// Seconds the goal or the fail image shows before the end panel.
    /// </summary>
    public float endPanelDelay = 2f;

    /// <summary>
    /// Set by Retry and read by the reloaded scene's Awake, so it outlives the reload once.
    /// </summary>
    private static bool retryRequested;

    private bool levelStarted;

    /// <summary>
    /// True from the scene's start until StartLevel, and again once the match is won or lost, so
    /// taps, pickups and grazes only count during play.
    /// </summary>
    public bool isGameOver { get; private set; }

    /// <summary>
    /// True in the scene reloaded by Retry: the start menu is skipped.
    /// </summary>
    public bool isRetry { get; private set; }

    /// <summary>
    /// The current level's saved data; missions completed in this match are added to its mask,
    /// and it is saved on a win.
    /// </summary>
    public LevelData levelData { get; private set; }

    /// <summary>
    /// Coins earned in this match beside the ones the score gives; added on a win.
    /// </summary>
    public int extraCoins { get; set; }

    void Awake()
    {
        instance = this;
        // A level starts at normal speed, whatever slow motion the last scene left.
        Time.timeScale = 1f;
        isGameOver = true;
        isRetry = retryRequested;
        retryRequested = false;
        levelData = GeneralDataRepository.instance.GetLevelDataFromCurrentLevel();
    }

    void Start()
    {
        UiManager uiManager = GetComponent<UiManager>();

        if (isRetry)
        {
            uiManager.DisableStartMenuWithoutAnimations();
        }
        else
        {
            uiManager.ShowStartPanel();
            SoundManager.instance.PlayStartLevelSound();
        }
    }

    /// <summary>
    /// Play begins: from here taps become passes. Called once by the start menu.
    /// </summary>
    public void StartLevel()
    {
        if (levelStarted)
            return;

        levelStarted = true;
        isGameOver = false;
        SoundManager.instance.PlayWhistleSound();
    }

    /// <summary>
    /// Only the first end of the match counts: a win after a loss, or the reverse, is ignored.
    /// </summary>
    public void Win()
    {
        if (isGameOver)
            return;

        isGameOver = true;
        // Listeners run first, so missions completed by the win are in levelData before it is
        // saved.
        OnWin();

        UiManager uiManager = GetComponent<UiManager>();
        uiManager.ShowGoalImage();
        uiManager.DisableScore();
        SoundManager.instance.PlayGoalSound();
        FollowerCamera.instance.FocusGoal();

        int score = GetComponent<ScoreManager>().points;
        GeneralDataRepository data = GeneralDataRepository.instance;

        levelData.highscore = Math.Max(levelData.highscore, score);
        data.SaveLevelData(SceneManager.GetActiveScene().name, levelData);
        data.coins += data.GetCoinsByScore(score) + extraCoins;
        data.UnlockNextLevel();

        StartCoroutine(ShowWinPanelAsync(score));
    }

    IEnumerator ShowWinPanelAsync(int score)
    {
        yield return new WaitForSecondsRealtime(endPanelDelay);
        GetComponent<UiManager>().ShowWinPanel(score, levelData.highscore, levelData.stars);
    }

    public void GameOver()
    {
        if (isGameOver)
            return;

        isGameOver = true;
        OnGameOver();

        GetComponent<UiManager>().ShowFailImage();
        SoundManager.instance.PlayFailSound();

        StartCoroutine(ShowGameOverPanelAsync());
    }

    IEnumerator ShowGameOverPanelAsync()
    {
        yield return new WaitForSecondsRealtime(endPanelDelay);

        if (UniversalChartboostManager.instance != null)
            UniversalChartboostManager.instance.ShowInterstitial("GameOver");

        GetComponent<UiManager>().ShowGameOverPanel();
    }

    /// <summary>
    /// The game-over panel's skip button: opens the skip panel, whose pay button is
    /// PaySkipLevelButtonPressed.
    /// </summary>
    public void SkipLevelButtonPressed()
    {
        GetComponent<UiManager>().ShowSkipLevelPanel();
    }

    /// <summary>
    /// Pays skipLevelPrice to count the level as passed and goes on to the next one. With too few
    /// coins nothing is taken and the buy-coins panel shows.
    /// </summary>
    public void PaySkipLevelButtonPressed()
    {
        GeneralDataRepository data = GeneralDataRepository.instance;

        if (data.coins < skipLevelPrice)
        {
            GetBuyCoinsPanel().gameObject.SetActive(true);
            return;
        }

        data.coins -= skipLevelPrice;
        data.UnlockNextLevel();
        LoadNextLevel();
    }

    public void BuyCoinsButtonPressed()
    {
        LoadingManager.instance.LoadLevel("Shop");
    }

    public void CloseBuyCoinsPanelButtonPressed()
    {
        GetBuyCoinsPanel().GetComponent<Animator>().SetTrigger("PanelOut");
    }

    Transform GetBuyCoinsPanel()
    {
        return GetComponent<UiManager>().GetCanvas().Find("SkipLevelPanel/BuyCoinsPanel");
    }

    /// <summary>
    /// Plays the level again straight away, without the start menu.
    /// </summary>
    public void RetryButtonPressed()
    {
        SoundManager.instance.PlayRestartButtonSound();
        OnRetryButtonClick();
        retryRequested = true;
        LoadingManager.instance.LoadLevel(SceneManager.GetActiveScene().name);
    }

    public void BackButtonPressed()
    {
        LoadingManager.instance.LoadLevel("WorldMap");
    }

    public void NextButtonPressed()
    {
        LoadNextLevel();
    }

    /// <summary>
    /// The next level when it is unlocked and not behind an unbroken stopper; otherwise the world
    /// map, where stoppers are dealt with.
    /// </summary>
    void LoadNextLevel()
    {
        GeneralDataRepository data = GeneralDataRepository.instance;
        int nextIndex = data.GetCurrentLevelIndex() + 1;

        if (nextIndex < LevelInfoRepository.levels.Length && nextIndex <= data.GetLastUnlockedLevelIndex())
        {
            LevelInfo next = LevelInfoRepository.levels[nextIndex];

            if (next.stopperStars == 0 || data.FindLevelDataByLevelName(next.sceneName).isStopperBroken)
            {
                MapController.levelToCenterCamera = next.sceneName;
                LoadingManager.instance.LoadLevel(next.sceneName);
                return;
            }
        }

        LoadingManager.instance.LoadLevel("WorldMap");
    }

    protected virtual void OnWin()
    {
        if (win != null)
            win();
    }

    protected virtual void OnGameOver()
    {
        if (gameOver != null)
            gameOver();
    }

    protected virtual void OnRetryButtonClick()
    {
        if (retryButtonClick != null)
            retryButtonClick();
    }
}
