/*
 * Builds a level-select menu at startup with one button per unlocked level, each loading that
 * level's scene when clicked. Escape quits the application.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LevelSelectionUi : MonoBehaviour
{
    public string[] levelNames;
    public Sprite[] starsSprites;
    public GameObject buttonPrefab;

    private int totalStars = 0;
    
    // Start is called before the first frame update
    void Start()
    {
        GameObject buttonContainer = GameObject.Find("Canvas/LevelMenu/Content");

        int lastUnlockedLevelIndex = GeneralDataRepository.instance.GetLastUnlockedLevelIndex();

        // The bound is inclusive, so a last unlocked index of 2 gives three buttons; levelNames
        // needs at least that many entries.
        for (int levelIndex = 0; levelIndex <= lastUnlockedLevelIndex; ++levelIndex)
        {
            // Declared inside the loop, so each click handler captures its own level name rather
            // than a shared one.
            string levelName = levelNames[levelIndex];
            GameObject button = Instantiate(buttonPrefab);
            // Passing false keeps the prefab's local layout under the container instead of its
            // world position.
            button.transform.SetParent(buttonContainer.transform, false);

            Button levelButton = button.transform.Find("LevelButton").GetComponent<Button>();
            levelButton.onClick.AddListener(() => { SelectLevel(levelName); });

            // Labels are one-based, so index 0 shows "Stage 1".
            levelButton.transform.GetChild(0).GetComponent<Text>().text = "Stage " + (levelIndex + 1);
        }
    }

    public void SelectLevel(string levelName)
    {
        SceneManager.LoadScene(levelName);
    }

    private void Update()
    {
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
        }
    }
}
