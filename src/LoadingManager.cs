using System;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Loads scenes and tells when a newly loaded scene has started. One instance is kept across
/// scenes; the copies that later scenes bring destroy themselves.
/// </summary>
public class LoadingManager : MonoBehaviour
{
    public static LoadingManager instance { get; private set; }

    /// <summary>
    /// Raised one frame after a scene is loaded, once its objects' Start has run, so listeners that
    /// subscribe in Start hear it. Also raised for the scene the first instance wakes in.
    /// </summary>
    public event Action panelDisappeared;

    void Awake()
    {
        if (instance != null && instance != this)
        {
            Destroy(gameObject);
            return;
        }

        instance = this;
        DontDestroyOnLoad(gameObject);
        StartCoroutine(RaisePanelDisappearedNextFrame());
    }

    public void LoadLevel(string sceneName)
    {
        SceneManager.LoadScene(sceneName);
        // A load asked for during a frame happens at its end, so the next frame is the new
        // scene's first one in both cases.
        StopAllCoroutines();
        StartCoroutine(RaisePanelDisappearedNextFrame());
    }

    IEnumerator RaisePanelDisappearedNextFrame()
    {
        yield return null;
        OnPanelDisappeared();
    }

    protected virtual void OnPanelDisappeared()
    {
        if (panelDisappeared != null)
            panelDisappeared();
    }
}
