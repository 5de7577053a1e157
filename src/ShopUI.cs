/*
 * Sets up the shop screen: it refreshes the coin panel, checks the music and fills the
 * no-connection card with translated text.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShopUI : MonoBehaviour {
	void Start ()
	{
		CoinsAndStarsPanel.instance.UpdatePanel();
		MusicManager.instance.CheckCorrectMusic();
		TranslateTexts();
	}

	void TranslateTexts()
	{
		Transform panel = GameObject.FindWithTag("Canvas").transform.Find("NoConnection/YellowCard");

		panel.Find("IAPTitleText").GetComponent<Text>().text = I18n.Translate(StringKey.NoConnectionTitle);
		panel.Find("IAPDescriptionTitleText").GetComponent<Text>().text = I18n.Translate(StringKey.NoConnectionDescription);
	}

	public void WorldMapButtonPressed()
	{
		CommonUIAudioManager.instance.PlayRewardedVideoSound();
		LoadingManager.instance.LoadLevel("WorldMap");
	}

	// Update is called once per frame
	void Update () {
		// Escape returns to the world map through the same handler as the button, sound included.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			WorldMapButtonPressed();
		}
	}
}
