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
        SceneManager.sceneLoaded += SceneLoaded;
    }

    void OnDestroy()
    {
        SceneManager.sceneLoaded -= SceneLoaded;
    }

    public void LoadLevel(string sceneName)
    {
        SceneManager.LoadScene(sceneName);
    }

    /// <summary>
    /// Every load counts, also those made with SceneManager directly, and the scene this instance
    /// first wakes in.
    /// </summary>
    void SceneLoaded(Scene scene, LoadSceneMode mode)
    {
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
