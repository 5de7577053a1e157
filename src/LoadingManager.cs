using System;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Loads scenes behind a loading panel and tells when the panel has gone from a newly started scene.
/// One instance is kept across scenes with its panel; the copies that later scenes bring destroy themselves.
/// </summary>
public class LoadingManager : MonoBehaviour
{
    public static LoadingManager instance { get; private set; }

    /// <summary>
    /// The loading panel, a child of this object; its "PanelOut" clip ends in UiActivator.Deactivate.
    /// </summary>
    public GameObject panel;

    /// <summary>
    /// Raised when the loading panel has gone from a newly loaded scene, after its objects' Start has
    /// run, so listeners that subscribe in Start hear it. A scene loaded without the panel (with
    /// SceneManager directly, or the scene the first instance wakes in) raises it one frame after loading.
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
        panel.GetComponent<UiActivator>().deactivated += OnPanelDisappeared;
    }

    void OnDestroy()
    {
        SceneManager.sceneLoaded -= SceneLoaded;
    }

    public void LoadLevel(string sceneName)
    {
        panel.SetActive(true);
        SceneManager.LoadScene(sceneName);
    }

    /// <summary>
    /// Every load counts, also those made with SceneManager directly, and the scene this instance
    /// first wakes in.
    /// </summary>
    void SceneLoaded(Scene scene, LoadSceneMode mode)
    {
        StopAllCoroutines();
        StartCoroutine(HidePanelNextFrame());
    }

    IEnumerator HidePanelNextFrame()
    {
        yield return null;
        if (panel.activeSelf)
            panel.GetComponent<Animator>().SetTrigger("PanelOut");
        else
            OnPanelDisappeared();
    }

    protected virtual void OnPanelDisappeared()
    {
        if (panelDisappeared != null)
            panelDisappeared();
    }
}
