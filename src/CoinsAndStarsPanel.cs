/*
 * Shows the player's coin and star totals in two child text labels; instance holds the last panel
 * to awake, so other code can call UpdatePanel on it.
 */
using UnityEngine;
using System.Linq;
using UnityEngine.UI;

public class CoinsAndStarsPanel : MonoBehaviour {

	public static CoinsAndStarsPanel instance { get; private set; }


	void Awake () {
		instance = this;
	}

	public void UpdatePanel() {
		int starsCount = GeneralDataRepository.instance.GetStars();
		int coinsCount = GeneralDataRepository.instance.coins;

		// Each label is found by child path on every refresh, so renaming either panel or text
		// child breaks the update.
		transform.Find ("CoinsPanel/CoinsText").GetComponent<Text> ().text = coinsCount.ToString ();
		transform.Find ("StarsPanel/StarsText").GetComponent<Text> ().text = starsCount.ToString ();
	}
}
