/*
 * Shows a tutorial panel until the level has been won once, using i18nStringKey both as a
 * PlayerPrefs flag and as the StringKey of the translated text. The panel opens when the loading
 * panel disappears.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class TutorialVideoActivator : MonoBehaviour {
	public string i18nStringKey;
	/// <summary>
	/// Static, so it outlives this instance: after a retry the next tutorial is hidden once, and
	/// then the flag clears itself.
	/// </summary>
	private static bool disableNextTime;
	
	void Awake ()
	{
		if(PlayerPrefs.GetInt(i18nStringKey, 0) == 1 || disableNextTime)
		{
			disableNextTime = false;
			GetComponent<Canvas>().enabled = false;
		}
		else
		{
			// Parsed case-insensitively; a value that is not a StringKey name throws.
			StringKey key = (StringKey)Enum.Parse(typeof(StringKey), i18nStringKey, true);
			transform.Find("Panel/TutorialText").GetComponent<Text>().text = I18n.Translate(key);
		}
	}

	void Start()
	{
		GameManager.instance.win += DeactivateTutorial;
		GameManager.instance.retryButtonClick += DisableNextTime;
		LoadingManager.instance.panelDisappeared += StartVideo;
	}

	void OnDisable()
	{
		GameManager.instance.win -= DeactivateTutorial;
		GameManager.instance.retryButtonClick -= DisableNextTime;
		LoadingManager.instance.panelDisappeared -= StartVideo;
	}

	void DisableNextTime()
	{
		disableNextTime = true;
	}

	void StartVideo()
	{
		transform.Find("Panel").gameObject.SetActive(true);
	}

	void DeactivateTutorial()
	{
		PlayerPrefs.SetInt(i18nStringKey, 1);
	}

	public void CloseButtonPressed()
	{
		CommonUIAudioManager.instance.PlayBackButtonSound();
		transform.Find("Panel").GetComponent<Animator>().SetTrigger("PanelOut");
	}
}
