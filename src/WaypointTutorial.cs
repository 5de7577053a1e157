using UnityEngine;

/// <summary>
/// This script is attached to collision area in order to show next thing of tutorial
/// </summary>
public class WaypointTutorial : MonoBehaviour {

    public  float   TimeSpeed;
    public  GameObject TutorialStep;
    public  AudioClip collisionSound;
    private AudioSource audioSource;

    /// <summary>
    /// Plays through the first AudioSource found in the scene, not one on this object.
    /// </summary>
    private void Start()
    {
        audioSource = FindObjectOfType<AudioSource>();
    }
    private   void OnTriggerEnter(Collider other)
    {
        // Only reacts to the player while it holds a ball.
        if(other.tag=="Player" && other.gameObject.GetComponent<PlayerController>().ball!=null)
        {
            playCollisionSound();
            
            // Changes global time scale; it stays changed until other code resets it.
            Time.timeScale = TimeSpeed;
            TutorialStep.SetActive(true);
            TutorialStep.GetComponent<Animator>().SetTrigger("TutorialOut");
        }
    }

    public  void playCollisionSound()
    {
        audioSource.PlayOneShot(collisionSound);
    }
}
