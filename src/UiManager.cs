/*
 * Runs the in-level UI that lives under this object's "Canvas" child: the animated score label,
 * the mission list, the stars, the start, game-over and win panels, and pop-ups for skipping,
 * missing coins, perks and rating. Each widget is found again by its child path every time it is
 * used, so those paths are the contract with the prefab. The start and game-over panels both go
 * through SetStartAndGameOverCommonData, which fills missions, stage title, saved stars and high
 * score from GeneralDataRepository. The win panel fills the same parts itself, then ShowStarsAsync
 * counts up coins, reveals stars paired with completed missions, and may offer the locker-room or
 * rating prompt. Leaving the menu either animates the panels out or hides them at once, and both
 * ways then call GameManager.StartLevel.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class UiManager : MonoBehaviour
{
	public enum LevelState { Start, GameOver, Win };
	/// <summary>
	/// Sprite that SetStars puts on each earned star slot.
	/// </summary>
	public	Sprite	star;

	/// <summary>
	/// Put on PlayButton when the game-over panel offers a paid level skip.
	/// </summary>
	public Sprite payToSkipButtonTexture;
	/// <summary>
	/// Instantiated once in Awake and kept hidden until ShowNotEnoughCoinsPanel.
	/// </summary>
	public GameObject notEnoughCoinsPanelPrefab;

	/// <summary>
	/// The label's text is the only score storage here: the score getter parses it and the setter
	/// animates it.
	/// </summary>
	Text	scoreText;
	bool		scoreSubmited;

	/// <summary>
	/// Reading mid-animation returns the value shown at that moment, so a new animation starts from
	/// where the old one stopped.
	/// </summary>
	public	int	score {
		get {
			return int.Parse (scoreText.text);
		}
		set {
			// Stops any running count so two coroutines never write the label at once. The string
			// form is needed because Unity stops coroutines by name only when they were started by
			// name.
			StopCoroutine ("IncrementScoreAsync");
			StartCoroutine ("IncrementScoreAsync", value);
		}
	}

	IEnumerator	IncrementScoreAsync (int newScore) {
		float i = 0;
		int startValue = score;

		// With deltaTime 0.02, i grows by 0.1 per frame, so 100 to 200 shows 110, 120, … and
		// reaches 200 after about ten frames (about 0.2 s). Lerp clamps i at 1, so the last frame
		// shows newScore exactly.
		while (i < 1) {
			i += Time.deltaTime * 5;
			scoreText.text = ((int)Mathf.Lerp (startValue, newScore, i)).ToString ();
			yield return null;
		}
	}

	void	Awake () {
		
		// Cached once; it is the label behind the score property and DisableScore.
		scoreText = transform.Find ("Canvas/PointsText").GetComponent<Text> ();

		GameObject notEnoughCoinsPanelInstance = Instantiate (notEnoughCoinsPanelPrefab);
		// Passing false keeps the prefab's own anchors and size under the canvas.
		notEnoughCoinsPanelInstance.GetComponent<RectTransform> ().SetParent (GetCanvas (), false);
		notEnoughCoinsPanelInstance.SetActive (false);
		// Renamed without Instantiate's "(Clone)" suffix so GetNotEnoughCoinsPanel can find it by
		// path.
		notEnoughCoinsPanelInstance.name = "NotEnoughCoinsPanel";

		TranslateTexts ();
	}

	void	TranslateTexts() {
		// This canvas is found by tag, not through this object's own "Canvas" child as elsewhere
		// in the class.
		Transform canvas = GameObject.FindWithTag ("Canvas").transform;
		Text skipLevelText = canvas.Find ("SkipLevelPanel/SkipPanel/YellowCard/Text").GetComponent<Text> ();
		Text notEnoughCoinsText = canvas.Find ("SkipLevelPanel/BuyCoinsPanel/YellowCard/Text").GetComponent<Text> ();
		Text lockerRoomText = canvas.Find ("CallToActionLockerRoom/GoToLockerRoomPanel/YellowCard/Text").GetComponent<Text> ();
		Text cupObtainedText = canvas.Find ("MissionCompletedPanel/Label").GetComponent<Text> ();

		skipLevelText.text = I18n.Translate (StringKey.SkipLevel);
		notEnoughCoinsText.text = I18n.Translate (StringKey.NotEnoughCoins);
		lockerRoomText.text = I18n.Translate (StringKey.CallToActionLockerRoom);
		cupObtainedText.text = I18n.Translate (StringKey.CupObtained);
	}

	public void	SetMissionsText () {
		MissionManager missionManager = GetComponent<MissionManager> ();

		Transform missionsPanel = GetMissionsPanel ();

		// When missions is set it must hold at least three entries, one for each
		// Mission1..Mission3 label.
		if (missionManager.missions != null) {
			missionsPanel.Find ("Mission1").GetComponent<Text> ().text = missionManager.missions[0].translatedDescription;
			missionsPanel.Find ("Mission2").GetComponent<Text> ().text = missionManager.missions[1].translatedDescription;
			missionsPanel.Find ("Mission3").GetComponent<Text> ().text = missionManager.missions[2].translatedDescription;
		}

	}

	Transform GetMissionsPanel() {
		return transform.Find ("Canvas/MissionsPanel");
	}

	Transform GetButtonsPanel() {
		return transform.Find ("Canvas/ButtonsPanel");
	}

	Transform GetStarsPanel() {
		return transform.Find ("Canvas/StarsPanel");
	}

	Transform GetPerksPanel() {
		return transform.Find ("Canvas/PerkPanel");
	}

	public void	SetMissionsCompletion () {
		MissionManager missionManager = GetComponent<MissionManager> ();
		Transform missionsPanel = GetMissionsPanel ();

		if (missionManager.missions != null) {
			for (int i = 0; i < missionManager.missions.Length; i++) {
				// The shift binds tighter than &, so bit i marks mission i+1 done. For example,
				// mask 5 (binary 101) strikes through Mission1 and Mission3. Lines are only
				// switched on, never off.
				if ((GameManager.instance.levelData.missionsMask & 1 << i) != 0) {
					missionsPanel.Find ("Mission" + (i + 1) + "/MissionCompletedLine").gameObject.SetActive (true);
				}
			}
		}
	}

	/// <summary>
	/// Only fills stars 1..stars with the earned sprite; it never resets the others. A smaller
	/// number later leaves earlier stars filled.
	/// </summary>
	void SetStars(int stars) {
		Transform	panel = transform.Find ("Canvas/StarsPanel");
		
		for (int i = 1; i <= stars; i++) {
			panel.Find ("Star" + i).GetComponent<Image>().sprite = star;
		}

		panel.gameObject.SetActive (true);
	}

	public void	ShowMissionCompleted (string translatedDescription) {
		Text text = transform.Find ("Canvas/MissionCompletedPanel/MissionText").GetComponent<Text>();

		text.text = translatedDescription;
		text.transform.parent.gameObject.SetActive (true);

		SoundManager.instance.PlayMissionCompletedSound ();
		SoundManager.instance.PlayCupAchievementSound ();

		// The particle takes the camera's x and z, but its height is fixed at 2.
		Vector3 cameraPosition = FollowerCamera.instance.cachedTransform.position;
		cameraPosition.y = 2f;

		transform.Find ("Canvas/MissionCompletedEffect").gameObject.SetActive (true);
		Transform successParticle = transform.Find("ParticleMissionCompleted");
		successParticle.position = cameraPosition;
		successParticle.gameObject.SetActive (true);
	}

	/// <summary>
	/// Hides both the panel and the effect that ShowMissionCompleted switched on.
	/// </summary>
	void	DisableMissionCompletedPanel () {
		transform.Find ("Canvas/MissionCompletedPanel").gameObject.SetActive (false);
		transform.Find ("Canvas/MissionCompletedEffect").gameObject.SetActive (false);
	}

	/// <summary>
	/// Start layout: retry is hidden, and Play and Back sit symmetric at x = 70 and x = -70.
	/// </summary>
	public	void ShowStartPanel () {
		SetStartAndGameOverCommonData ();

		Transform	buttonsPanel = GetButtonsPanel ();
		buttonsPanel.Find ("RetryButton").gameObject.SetActive (false);

		RectTransform	playButtonTransform = buttonsPanel.Find ("PlayButton").GetComponent<RectTransform> ();
		Vector2 playButtonPosition = playButtonTransform.anchoredPosition;
		playButtonPosition.x = 70;
		playButtonTransform.anchoredPosition = playButtonPosition;

		RectTransform	backButtonTransform = buttonsPanel.Find ("BackButton").GetComponent<RectTransform> ();
		Vector2 backButtonPosition = backButtonTransform.anchoredPosition;
		backButtonPosition.x = -70;
		backButtonTransform.anchoredPosition = backButtonPosition;

		EnablePerkButton ();

		GetMissionsPanel ().GetComponent<Animator> ().SetTrigger ("PanelIn");
		GetStarsPanel ().GetComponent<Animator> ().SetTrigger ("PanelIn");
	}

	/// <summary>
	/// Both branches below only edit local copies of the button positions. They are written back
	/// once after the branches.
	/// </summary>
	public void	ShowGameOverPanel() {
		SetStartAndGameOverCommonData ();

		Transform	buttonsPanel = GetButtonsPanel ();

		RectTransform	retryButtonTransform = buttonsPanel.Find ("RetryButton").GetComponent<RectTransform> ();
		retryButtonTransform.gameObject.SetActive (true);

		Vector2 retryButtonPosition = retryButtonTransform.anchoredPosition;

		RectTransform	backButtonTransform = buttonsPanel.Find ("BackButton").GetComponent<RectTransform> ();
		Vector2 backButtonPosition = backButtonTransform.anchoredPosition;

		Button	playButton = buttonsPanel.Find ("PlayButton").GetComponent<Button> ();

		// The current level being the last unlocked one means it has not been beaten yet;
		// otherwise this is a replay of a finished level.
		if (GeneralDataRepository.instance.GetCurrentLevelIndex() == GeneralDataRepository.instance.GetLastUnlockedLevelIndex()) {
			//FIRST PLAY
			if (SceneManager.GetActiveScene().name == "TutorialStart" && !GeneralDataRepository.instance.NextLevelExists()) {					
				// In the tutorial scene with no next level, only Retry (x = 70) and Back (x = -70)
				// are left.
				playButton.gameObject.SetActive(false);

				//Center retry button
				retryButtonPosition.x = 70;
				backButtonPosition.x = -70;
			} else {
				// Three-button layout: Back at x = -130, Retry at x = 0, and Play at x = 130
				// turned into a pay-to-skip button.
				retryButtonPosition.x = 0;
				backButtonPosition.x = -130;
				Vector2 playButtonPosition = playButton.GetComponent<RectTransform> ().anchoredPosition;
				playButtonPosition.x = 130;
				playButton.GetComponent<RectTransform> ().anchoredPosition = playButtonPosition;
				playButton.GetComponent<Image> ().sprite = payToSkipButtonTexture;
				// Clears the runtime listeners first, so repeated game-overs don't stack several
				// skip handlers.
				playButton.onClick.RemoveAllListeners();
				playButton.onClick.AddListener (
					() => {
						GameManager.instance.SkipLevelButtonPressed ();
					});
			}
		} else {
			//REPLAY
			retryButtonPosition.x = 0;
			backButtonPosition.x = -130;
			// NextButton takes PlayButton's slot, and it is made non-interactable when there is no
			// level after this one.
			buttonsPanel.Find ("PlayButton").gameObject.SetActive (false);
			buttonsPanel.Find ("NextButton").GetComponent<Button> ().gameObject.SetActive (true);

			if (!GeneralDataRepository.instance.NextLevelExists()) {
				buttonsPanel.Find ("NextButton").GetComponent<Button> ().interactable = false;
			}
		}

		// Vector2 is a struct, so the edited copies only take effect once assigned back here.
		retryButtonTransform.anchoredPosition = retryButtonPosition;
		backButtonTransform.anchoredPosition = backButtonPosition;


		Transform	missionsPanel = GetMissionsPanel ();
		missionsPanel.gameObject.SetActive (true);
		missionsPanel.GetComponent<Animator> ().SetTrigger ("PanelIn");

		GetButtonsPanel ().gameObject.SetActive (true);
		GetHighScorePanel ().gameObject.SetActive (true);
		BackgroundPanel.gameObject.SetActive (true);
		Transform starsPanel = GetStarsPanel ();
		starsPanel.gameObject.SetActive (true);
		starsPanel.GetComponent<Animator> ().SetTrigger ("PanelIn");

		EnablePerkButton ();
	}

	/// <summary>
	/// A null perk list hides the button. Otherwise it is shown, and it plays "PerkSelected" when a
	/// perk is already chosen.
	/// </summary>
	void EnablePerkButton() {
		Transform perkButton = GetPerkButton ();

		if (GeneralDataRepository.instance.GetUnlockedPerks () == null) {
			perkButton.gameObject.SetActive (false);
		} else {
			perkButton = GetPerkButton ();
			perkButton.gameObject.SetActive (true);
			if (PerkManager.selectedPerkId != PerkId.None) {
				perkButton.GetComponent<Animator> ().SetTrigger ("PerkSelected");
			}

		}
	}

	public void ShowSkipLevelPanel() {
		GetSkipPanel ().gameObject.SetActive (true);
	}

	/// <summary>
	/// Shared by the start and game-over panels: mission texts and strike lines, stage title, saved
	/// stars, high score and the coin/star counter.
	/// </summary>
	void	SetStartAndGameOverCommonData() {

		SetMissionsText ();
		SetMissionsCompletion ();
		SetStageName ();

		LevelData levelData = GeneralDataRepository.instance.GetLevelDataFromCurrentLevel ();
		// These are the level's stored stars, not this run's. Because SetStars never clears slots,
		// they only add to what is shown.
		SetStars (levelData.stars);

		// A high score of 0 counts as none; the panel is then left as it was.
		if (levelData.highscore != 0) {
			Transform highScorePanel = GetHighScorePanel ();
			highScorePanel.Find ("Score").GetComponent<Text> ().text = levelData.highscore.ToString ();
			highScorePanel.gameObject.SetActive (true);
		}

		ShowCoinsAndStarsPanel ();
	}

	void	SetStageName () {
		// The level index is zero-based, so index 0 shows the translated prefix followed by 1.
		GetMissionsPanel ().Find ("LevelTitle").GetComponent<Text> ().text = I18n.Translate (StringKey.CurrentLevel) + (GeneralDataRepository.instance.GetCurrentLevelIndex() + 1);
	}

	Transform GetCoinsAndStarsPanel() {
		return transform.Find ("Canvas/CoinsAndStarsPanel");
	}

	void ShowCoinsAndStarsPanel() {
		Transform t = GetCoinsAndStarsPanel ();
		t.gameObject.SetActive (true);
		t.GetComponent<CoinsAndStarsPanel> ().UpdatePanel ();
	}

	Transform GetHighScorePanel() {
		return transform.Find ("Canvas/HiScorePanel");
	}

	/// <summary>
	/// Lays out Back at -130 and Retry at 0, with Next in place of Play, and fills score and high
	/// score. Stars, coins and mission strikes are left to ShowStarsAsync, which begins after a
	/// delay.
	/// </summary>
	public	void ShowWinPanel(int score, int highscore, int stars) {
		Transform buttonsPanel = GetButtonsPanel ();
		RectTransform retryButtonTransform = buttonsPanel.Find ("RetryButton").GetComponent<RectTransform> ();
		Vector2 retryButtonPosition = retryButtonTransform.anchoredPosition;

		retryButtonTransform.gameObject.SetActive (true);
		retryButtonPosition.x = 0;
		retryButtonTransform.anchoredPosition = retryButtonPosition;

		RectTransform backButtonTransform = buttonsPanel.Find ("BackButton").GetComponent<RectTransform> ();
		Vector2 backButtonPosition = backButtonTransform.anchoredPosition;
		backButtonPosition.x = -130;
		backButtonTransform.anchoredPosition = backButtonPosition;

		Transform winPanel = GetWinPanel ();
		winPanel.Find ("ScorePanel/Value").GetComponent<Text> ().text = score.ToString ();

		Transform highScorePanel = GetHighScorePanel ();
		highScorePanel.gameObject.SetActive (true);
		highScorePanel.Find ("Score").GetComponent<Text> ().text = highscore.ToString ();

		winPanel.gameObject.SetActive (true);

		SetStageName ();

		buttonsPanel.Find ("PlayButton").GetComponent<Button> ().gameObject.SetActive (false);
		buttonsPanel.Find ("NextButton").GetComponent<Button> ().gameObject.SetActive (true);

		ShowCoinsAndStarsPanel ();
		
		SetMissionsText ();
		SetMissionsCompletion ();

		// Everything after this line still runs in this frame, since the coroutine's first step is
		// a wait.
		StartCoroutine (ShowStarsAsync(stars, score));

		Transform	missionsPanel = GetMissionsPanel ();
		missionsPanel.gameObject.SetActive (true);
		// These "Without" triggers bring the panels in empty, because ShowStarsAsync animates the
		// strike lines and stars in afterwards.
		missionsPanel.GetComponent<Animator> ().SetTrigger ("PanelInWithoutLines");
		GetHighScorePanel ().gameObject.SetActive (true);
		BackgroundPanel.gameObject.SetActive (true);
		Transform starsPanel = GetStarsPanel ();
		starsPanel.gameObject.SetActive (true);
		starsPanel.GetComponent<Animator> ().SetTrigger ("PanelInWithoutStars");

		GetButtonsPanel ().gameObject.SetActive (true);
	}

	IEnumerator	ShowStarsAsync (int stars, int score) {
		yield return new WaitForSeconds (0.75f);

		Text coinsText = transform.Find ("Canvas/WinPanel").Find ("CoinsPanel/CoinsValue").GetComponent<Text> ();
		// Coins for this score plus the extra coins the GameManager collected during the level.
		int targetCoins = GeneralDataRepository.instance.GetCoinsByScore(score) + GameManager.instance.extraCoins;

		// Counts up one coin per step. Each wait lasts at least a frame, so 50 coins take at least
		// 50 frames. A target of 0 or less skips the loop and leaves the label unchanged.
		for (int i = 1; i <= targetCoins; i++) {
			coinsText.text = i.ToString ();
			SoundManager.instance.PlayCoinIncrementSound ();
			yield return new WaitForSeconds (0.005f);
		}

		yield return new WaitForSeconds (0.5f);

		MissionManager missionManager = GetComponent<MissionManager> ();
		Transform missionsPanel = GetMissionsPanel ();
		List<int> completedMissions = new List<int> ();

		// Builds the 1-based numbers of completed missions from the same bitmask used by
		// SetMissionsCompletion.
		if (missionManager.missions != null) {
			for (int i = 0; i < missionManager.missions.Length; i++) {
				if ((GameManager.instance.levelData.missionsMask & 1 << i) != 0) {
					completedMissions.Add (i + 1);
				}
			}
		}

		Transform starsPanel = GetStarsPanel ();
		Animator	starsPanelAnimator = starsPanel.GetComponent<Animator> ();

		SetStars (stars);
		
		// Star k is paired with the k-th completed mission. For example, mask 6 and 2 stars play
		// ShowStar1 with MissionCompleted2, then ShowStar2 with MissionCompleted3. stars must not
		// exceed the number of completed missions.
		for (int i = 0; i < stars; i++) {
			starsPanelAnimator.SetTrigger ("ShowStar" + (i + 1));
			SoundManager.instance.PlayCupObtainedSound ();
			missionsPanel.GetComponent<Animator>().SetTrigger("MissionCompleted" + completedMissions[i]);
			yield return new WaitForSeconds (0.4f);
		}
		// The win panel slides out only when perks exist, which frees the screen for the perk
		// button.
		if (GeneralDataRepository.instance.GetUnlockedPerks () != null) {
			yield return new WaitForSeconds (0.5f);
			GetWinPanel ().GetComponent<Animator> ().SetTrigger ("PanelOut");
			EnablePerkButton ();
		}

		// The locker-room prompt comes first and is shown once, since its flag is cleared here.
		// The rating panel is offered only when it doesn't appear.
		if (GeneralDataRepository.instance.LoadCallToActionLockerRoom ()) {
			GeneralDataRepository.instance.SetCallToActionLockerRoom (false);
			GetCanvas ().Find ("CallToActionLockerRoom").gameObject.SetActive (true);
		} else if (GeneralDataRepository.instance.LoadCallToActionRate()) {
			GetRatePanel().gameObject.SetActive(true);
		}
	}

	public Transform GetRatePanel() {
		return GetCanvas ().Find ("RatePanel");
	}

	public	void CloseRatePanel() {
		GetRatePanel ().GetComponent<Animator> ().SetTrigger ("PanelOut");
	}

	public	void SubmitRate(int stars) {
		// The flag is never reset in this class, so each instance submits a rating at most once.
		if (!scoreSubmited) {
			StartCoroutine (SubmitRateCoroutine (stars));
		}
	}

	IEnumerator SubmitRateCoroutine(int stars) {
		// Set before the wait so taps during the half second are ignored.
		scoreSubmited = true;
		Transform	starsPanel = GetRatePanel ().Find ("StarsPanel");
		Sprite	starSprite = Resources.Load<Sprite> ("Rate/Star");

		// Fills slots named "1Star" up to "{stars}Star" with the loaded sprite, as feedback before
		// leaving the app.
		for (int i = 1; i <= stars; i++) {
			string	starName = i + "Star";
			starsPanel.Find (starName).GetComponent<Image> ().sprite = starSprite;
		}

		yield return new WaitForSeconds (0.5f);

		// Ratings 1–3 open a mail draft with an escaped, translated subject, and 4 or more open
		// the store page.
		if (stars < 4) {
			string mailto = string.Format("mailto:{0}?subject={1}", "feedback@studio.example", 
				System.Uri.EscapeDataString(I18n.Translate(StringKey.FeedbackSubject)));
			Application.OpenURL(mailto);
		} else {
			Application.OpenURL("market://details?id=com.example.tikitaka");
		}

		// Persists the choice through the repository and plays the panel's exit animation.
		HideRateForever ();
	}

	public	void HideRateForever() {
		GeneralDataRepository.instance.HideRateForever ();
		CloseRatePanel ();
	}

	public	void ShowGoalImage() {
		transform.Find ("Canvas/GoalImage").gameObject.SetActive (true);
	}

	public	void ShowFailImage() {
		transform.Find ("Canvas/FailImage").gameObject.SetActive (true);
	}

	public	void DisableScore() {
		scoreText.GetComponent<Animator> ().SetTrigger ("FadeOut");
	}

	/// <summary>
	/// Looked up again on each access, like the other panels.
	/// </summary>
	public	Transform	BackgroundPanel {
		get {
			return transform.Find ("Canvas/BackgroundPanel");
		}
	}

	public	Transform GetCanvas() {
		return transform.Find ("Canvas");
	}

	/// <summary>
	/// Plays every menu panel's exit animation and starts the level right away, without waiting for
	/// the animations to end.
	/// </summary>
	public	void DisableStartMenu() {
		GetMissionsPanel ().GetComponent<Animator> ().SetTrigger ("PanelOut");

		GetButtonsPanel ().GetComponent<Animator> ().SetTrigger ("PanelOut");
		GetHighScorePanel ().GetComponent<Animator> ().SetTrigger ("PanelOut");
		GetCoinsAndStarsPanel ().GetComponent<Animator> ().SetTrigger ("PanelOut");
		GetStarsPanel ().GetComponent<Animator> ().SetTrigger ("PanelOut");
		BackgroundPanel.GetComponent<Animator> ().SetTrigger ("PanelOut");
		GetPerkButton ().GetComponent<Animator> ().SetTrigger ("PanelOut");
		GetComponent<GameManager> ().StartLevel ();
	}

	Transform	GetSkipPanel() {
		return transform.Find ("Canvas/SkipLevelPanel/SkipPanel");
	}

	Transform	GetNotEnoughCoinsPanel() {
		return transform.Find ("Canvas/NotEnoughCoinsPanel");
	}

	Transform	GetPerkButton() {
		return transform.Find ("Canvas/PerkButton");
	}

	public	void	CloseSkipLevelPanel() {
		CommonUIAudioManager.instance.PlayBackButtonSound ();
		GetSkipPanel ().GetComponent<Animator> ().SetTrigger ("PanelOut");
	}

	public void CloseBuyCoinsPanel() {
		GetNotEnoughCoinsPanel ().GetComponent<Animator> ().SetTrigger ("PanelOut");
	}

	Transform	GetCallToActionLockerRoomPanel() {
		return GetCanvas ().Find ("CallToActionLockerRoom");
	}

	public	void	CloseLockerRoomPanelButtonPressed() {
		CommonUIAudioManager.instance.PlayBackButtonSound ();
		GetCallToActionLockerRoomPanel ().GetComponent<Animator> ().SetTrigger ("PanelOut");
	}

	public	void	ClosePerkPanel() {
		CommonUIAudioManager.instance.PlayBackButtonSound ();
		GetPerksPanel ().GetComponent<Animator> ().SetTrigger ("PanelOut");
	}

	Transform GetWinPanel() {
		return transform.Find ("Canvas/WinPanel");
	}

	/// <summary>
	/// Same hand-off as DisableStartMenu, but the panels are hidden at once.
	/// </summary>
	public	void DisableStartMenuWithoutAnimations() {
		
		BackgroundPanel.gameObject.SetActive (false);
		GetStarsPanel ().gameObject.SetActive (false);
		GetMissionsPanel ().gameObject.SetActive (false);
		GetPerkButton ().gameObject.SetActive (false);
		GetButtonsPanel ().gameObject.SetActive (false);
		GetCoinsAndStarsPanel ().gameObject.SetActive (false);
		GetHighScorePanel ().gameObject.SetActive (false);

		GetComponent<GameManager> ().StartLevel ();
	}

	/// <summary>
	/// Shows the panel Awake instantiated; its exit is animated by CloseBuyCoinsPanel.
	/// </summary>
	public void ShowNotEnoughCoinsPanel() {
		GetNotEnoughCoinsPanel ().gameObject.SetActive (true);
	}

	public	void	ShowPerksPanel() {
		CommonUIAudioManager.instance.PlayRewardedVideoSound ();
		GetPerksPanel ().gameObject.SetActive (true);
	}
}
