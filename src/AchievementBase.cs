/*
 * Unity component base class that unlocks its Google Play achievement, but only while the player
 * is signed in.
 */
using UnityEngine;
using System.Xml.Serialization;

public class AchievementBase : MonoBehaviour 
{
    public string googlePlayId;
    public string gameCenterId;
    /// <summary>
    /// Protected and virtual, so subclasses can call it or replace it.
    /// </summary>
    protected virtual void UnlockAchievement()
    {
        if (Prime31.PlayGameServices.isSignedIn())
        {
            Prime31.PlayGameServices.unlockAchievement(googlePlayId, true);
        }       
    }
}
