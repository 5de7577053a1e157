using UnityEngine;

/// <summary>
/// Plays the menu music from its AudioSource's clip. One instance is kept across the menu scenes;
/// the copies that later scenes bring destroy themselves. MapController destroys it when a level
/// starts, and the next menu scene brings a new one.
/// </summary>
public class MusicManager : MonoBehaviour
{
    public static MusicManager instance { get; private set; }

    private AudioSource audioSource;

    void Awake()
    {
        if (instance != null && instance != this)
        {
            Destroy(gameObject);
            return;
        }

        instance = this;
        DontDestroyOnLoad(gameObject);
        audioSource = GetComponent<AudioSource>();
        audioSource.loop = true;
        CheckCorrectMusic();
    }

    /// <summary>
    /// Starts the music again if it is not playing, and leaves it alone if it is.
    /// </summary>
    public void CheckCorrectMusic()
    {
        if (!audioSource.isPlaying)
            audioSource.Play();
    }
}
