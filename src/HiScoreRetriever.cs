/*
 * On start, shows the player's total score from the shared repository in the Text of the child
 * named TotalScore.
 */
using UnityEngine;
using UnityEngine.UI;

public class HiScoreRetriever : MonoBehaviour
{
    private Transform GetPlayerNickname()
    {
        return transform.Find("PlayerNick");
    }

    private Transform GetPlayerHiscore()
    {
        return transform.Find("TotalScore");
    }

    // Start is called before the first frame update
    void Start()
    {
        // Throws if the TotalScore child or its Text is absent.
        GetPlayerHiscore().GetComponent<Text>().text = GeneralDataRepository.instance.GetTotalPlayerScore().ToString();
    }
}
