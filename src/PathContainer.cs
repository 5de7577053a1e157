using UnityEngine;

/// <summary>
/// The paths a player may follow: the regular one from the start, one taken when its trigger
/// fires and one taken when it receives the ball. The players clear the last two once used.
/// </summary>
public class PathContainer : MonoBehaviour
{
    public Path regularPath;
    public Path triggerPath;
    public Path ballReceivedPath;
}
