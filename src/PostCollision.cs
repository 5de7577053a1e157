/*
 * When the ball hits a post while the game runs, plays the post sound, spawns the hit effect at
 * the first contact point and raises postTouched for its subscribers.
 */
using System;
using UnityEngine;

public class PostCollision : MonoBehaviour
{
    public GameObject postHitPartitcleEffectPrefab;

    public event Action postTouched;

    private void OnCollisionEnter(Collision col)
    {
        if(col.gameObject.tag == "Ball" && GameManager.instance.isGameOver == false)
        {
            SoundManager.instance.PlayPostTouchedSound();

            Instantiate<GameObject>(postHitPartitcleEffectPrefab, col.contacts[0].point, Quaternion.Euler(new Vector3(270, 0, 0)));

            OnPostTouched();
        }
    }

    protected virtual void OnPostTouched()
    {
        if (postTouched != null)
        {
            postTouched();
        }
    }
}
