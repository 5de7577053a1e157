/*
 * Plays the game's sound effects through one AudioSource, with a static instance so any script can
 * reach it. Nearly every method plays one assigned clip with PlayOneShot, so sounds overlap
 * instead of cutting each other off. The only other calls are a clamped combo lookup, a play for
 * any given clip and a stop for the whole source.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour {
	
	/// <summary>
	/// Set in Awake, so it stays null until the first Awake runs; if several of these exist, the
	/// one that woke last wins.
	/// </summary>
	public static SoundManager instance
	{
		get;
		private set;
	}
	/// <summary>
	/// Shared by every method; it is taken from this object in Awake.
	/// </summary>
	private AudioSource audioSource;
	public AudioClip failSound;
	public AudioClip whistleSound;
	public AudioClip goalSound;
	public AudioClip slideTackleSound;
	public AudioClip playerHitSound;
	public AudioClip shotSound;
	public AudioClip longPassSound;
	public AudioClip grazeSound;
	public AudioClip missionCompletedSound;
	public AudioClip postTouchedSound;
	/// <summary>
	/// Indexed by the combo count through PlayCheerComboSound.
	/// </summary>
	public AudioClip[] cheerComboSounds;
	public AudioClip bunnyCoinsDropSound;
	public AudioClip missionsPanelInSound;
	public AudioClip missionsPanelOutSound;
	public AudioClip cupObtainedSound;
	public AudioClip coinIncrementSound;

	public AudioClip perkSlowdownIn;
	public AudioClip perkSlowdownOut;
	public AudioClip perkPlayerBurning;
	public AudioClip perkPlayerBurningVanishing;
	public AudioClip perkMagnetAttraction;
	public AudioClip perkMagnetEnable;
	public AudioClip perkIceBreak;
	public AudioClip perkStormSlowdown;
	public AudioClip perkFreezeWind;
	public AudioClip perkFireballLoop;
	public AudioClip restartButtonSound;
	public AudioClip startLevelSound;
	public AudioClip cupAchievement;
	public AudioClip perkUnlockedFanfare;

	void Awake()
	{
		instance = this;
		audioSource = GetComponent<AudioSource>();
	}
	
	/// <summary>
	/// Each method from here on is a one-line wrapper around one clip field, so a new sound needs
	/// both a field and a method.
	/// </summary>
	public void PlayFailSound()
	{
		audioSource.PlayOneShot(failSound);
	}
	
	public void PlayWhistleSound()
	{
		audioSource.PlayOneShot(whistleSound);
	}

	public void PlaySlideTackleSound()
	{
		audioSource.PlayOneShot(slideTackleSound);
	}

	public void PlayPlayerHitSound()
	{
		audioSource.PlayOneShot(playerHitSound);
	}

	public void PlayShotSound()
	{
		audioSource.PlayOneShot(shotSound);
	}
	
	public void PlayGoalSound()
	{
		audioSource.PlayOneShot(goalSound);
	}
	
	public void PlayLongPassSound()
	{
		audioSource.PlayOneShot(longPassSound);
	}
	
	/// <summary>
	/// Clamps the index into the array, so higher combos keep repeating the last clip: with three
	/// clips, index 0 plays the first and index 5 plays the third.
	/// </summary>
	public void PlayCheerComboSound(int comboIndex)
	{
		audioSource.PlayOneShot(cheerComboSounds[Mathf.Clamp(comboIndex, 0, cheerComboSounds.Length-1)]);
	}

	/// <summary>
	/// Plays any clip on the shared source, for callers that bring their own clips.
	/// </summary>
	public void Play(AudioClip clip)
	{
		audioSource.PlayOneShot(clip);
	}

	public void PlayGrazeSound()
	{
		audioSource.PlayOneShot(grazeSound);
	}

	public void PlayMissionCompletedSound()
	{
		audioSource.PlayOneShot(missionCompletedSound);
	}

	public void PlayPostTouchedSound()
	{
		audioSource.PlayOneShot(postTouchedSound);
	}

	public void PlayBunnyCoinsDropSound()
	{
		audioSource.PlayOneShot(bunnyCoinsDropSound);
	}

	public void PlayMissionsPanelInSound()
	{
		audioSource.PlayOneShot(missionsPanelInSound);
	}

	public void PlayMissionsPanelOutSound()
	{
		audioSource.PlayOneShot(missionsPanelOutSound);
	}

	public void PlayCupObtainedSound()
	{
		audioSource.PlayOneShot(cupObtainedSound);
	}

	public void PlayCoinIncrementSound()
	{
		audioSource.PlayOneShot(coinIncrementSound);
	}

	public void PlayPerkSlowdownIn()
	{
		audioSource.PlayOneShot(perkSlowdownIn);
	}

	public void PlayPerkSlowdownOut()
	{
		audioSource.PlayOneShot(perkSlowdownOut);
	}

	public void PlayPerkPlayerBurning()
	{
		audioSource.PlayOneShot(perkPlayerBurning);
	}

	public void PlayPerkPlayerBurningVanishing()
	{
		audioSource.PlayOneShot(perkPlayerBurningVanishing);
	}

	public void PlayPerkMagnetAttraction()
	{
		audioSource.PlayOneShot(perkMagnetAttraction);
	}

	public void PlayPerkMagnetEnable()
	{
		audioSource.PlayOneShot(perkMagnetEnable);
	}

	public void PlayIceBreak()
	{
		audioSource.PlayOneShot(perkIceBreak);
	}

	public void PlayPerkStormSlowdown()
	{
		audioSource.PlayOneShot(perkStormSlowdown);
	}

	public void PlayPerkFreezeWind()
	{
		audioSource.PlayOneShot(perkFreezeWind);
	}

	public void PlayPerkFireballLoop()
	{
		audioSource.PlayOneShot(perkFireballLoop);
	}

	/// <summary>
	/// Stop halts the source as a whole, including any other one-shot clips still playing on it,
	/// not just the fireball sound.
	/// </summary>
	public void StopPerkFireballLoop()
	{
		audioSource.Stop();
	}

	public void PlayRestartButtonSound()
	{
		audioSource.PlayOneShot(restartButtonSound);
	}

	public void PlayStartLevelSound()
	{
		audioSource.PlayOneShot(startLevelSound);
	}

	public void PlayCupAchievementSound()
	{
		audioSource.PlayOneShot(cupAchievement);
	}

	public void PlayPerkUnlockedFanfare()
	{
		audioSource.PlayOneShot(perkUnlockedFanfare);
	}
}
