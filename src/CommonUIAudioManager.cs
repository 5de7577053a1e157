/*
 * Plays interface sound effects as one-shots on a shared AudioSource, so overlapping sounds don't
 * cut each other off; each Play method picks one clip set in the inspector. instance is assigned
 * in Start rather than Awake, so code running before the first frame sees it unset, and the audio
 * source is looked up lazily on first use.
 */
using UnityEngine;

public class CommonUIAudioManager : MonoBehaviour {

	AudioSource _audioSource;

	#region AudioClips
	public AudioClip startButtonSound;
	public AudioClip backButonSound;
	public AudioClip commonButtonSound;
	public AudioClip cloudVanishSound;
	public AudioClip fireworksSound;
	public AudioClip rewardedVideoSound;
	public AudioClip buyCoinsSound;
	public AudioClip whistleSound;
	#endregion //AudioClips

	public AudioSource audioSource {
		get {
			// After the first lookup the source is cached; FindObjectOfType returns any active
			// AudioSource in the scene, not necessarily one on this object.
			if (_audioSource == null) {
				_audioSource = FindObjectOfType<AudioSource>();
			}
			return _audioSource;
		}
	}

	public static CommonUIAudioManager instance { get; protected set; }


	void Start () {
		instance = this;
	}

	public void PlayStartButtonSound() {
		audioSource.PlayOneShot (startButtonSound);
	}
	public void PlayBackButtonSound() {
		audioSource.PlayOneShot (backButonSound);
	}
	public void PlayCommonButtonSound() {
		audioSource.PlayOneShot (commonButtonSound);
	}
	public void PlayCloudVanishSound() {
		audioSource.PlayOneShot (cloudVanishSound);
	}
	public void PlayFireworksSound() {
		audioSource.PlayOneShot (fireworksSound);
	}
	public void PlayRewardedVideoSound() {
		audioSource.PlayOneShot
			(rewardedVideoSound);
	}
	public void PlayBuyCoinsSound() {
		audioSource.PlayOneShot (buyCoinsSound);
	}
	public void PlayWhistleSound() {
		audioSource.PlayOneShot (whistleSound);
	}
}
