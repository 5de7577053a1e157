using System.Collections;
using UnityEngine;

public class EasyComboPerk : Perk
{
    /// <summary>
    /// Costs 100 coins and lasts the whole match.
    /// </summary>
    public EasyComboPerk() : base(PerkId.EasyCombo, 100) { }

    public override void Initialize()
    {
        GameManager.instance.GetComponent<PerkManager>().StartCoroutine(StartWithPlay());
    }

    /// <summary>
    /// isGameOver is on before StartLevel and after the match ends. Bought on an end panel, the
    /// perk stays selected and PerkManager.Start confirms it again on the next load.
    /// </summary>
    IEnumerator StartWithPlay()
    {
        while (GameManager.instance.isGameOver)
            yield return null;

        StartPerk();
    }

    public override void StartPerk()
    {
        base.StartPerk();
        // Doubles the time a holder may keep the ball for the next pass to count as a combo.
        GameManager.instance.GetComponent<ScoreManager>().timeForCombo *= 2f;
    }

    public override string Title
    {
        get
        {
            return I18n.Translate(StringKey.PerkEasyComboTitle);
        }
    }

    public override string Description
    {
        get
        {
            return I18n.Translate(StringKey.PerkEasyComboDescription);
        }
    }
}
