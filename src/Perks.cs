/*
 * Runs the perk flow for a level. It builds the set of perk objects and, the first time a level
 * grants a perk, saves the unlock and shows an unlock card. It hides letterbox buttons for locked
 * perks and charges coins when the player confirms a perk in the description popup. The chosen
 * perk id is kept in a static field, so a choice made before a scene load is applied again in
 * Start through PerkConfirmed. A selectable perk waits until ActivateSelectablePerkCoroutine slows
 * time, calls StartPerk and raises selectablePerkEnabled; Perk.StartPerk then clears the static
 * choice.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Xml.Serialization;
using UnityEngine.UI;
using UnityEngine.Analytics;
using System.Linq;

public class PerkManager : MonoBehaviour
{
    /// <summary>
    /// Callers append the PerkId name and "Perk" to this prefix, so Slowdown loads the sprite at
    /// "Perks/Icons/SlowdownPerk".
    /// </summary>
    public static readonly string perkIconPath = "Perks/Icons/";

    /// <summary>
    /// Filled in Awake; id lookups use Single, so each PerkId must appear exactly once or the
    /// lookup throws.
    /// </summary>
    public Perk[] perks
    {
        get;
        protected set;
    }

    public GameObject perkDescriptionPopup;
    public Button perkButton;
    /// <summary>
    /// Static, so a purchase outlives a scene reload; None means no perk is held, and
    /// Perk.StartPerk sets it back to None when the perk is used.
    /// </summary>
    public static PerkId selectedPerkId;
    Image selectedPerkImage;
    public GameObject fireballLightProjector;

    /// <summary>
    /// Set in PerkConfirmed when the chosen perk is selectable and cleared when
    /// ActivateSelectablePerkCoroutine starts, so non-null means bought but not yet fired.
    /// </summary>
    public SelectablePerk selectablePerk;
    public GameObject usePerkParticlesPrefab;
    public GameObject startPerkParticlesPrefab;
    /// <summary>
    /// A single particle instance per confirmation; ActivateEffect moves it to whichever player
    /// receives the ball.
    /// </summary>
    GameObject usePerkParticles;

    public Sprite emptyPerkImage;

    public event EventHandler<SelectablePerkEnabledEventArgs> selectablePerkEnabled;
    public event EventHandler perkInitialized;

    void Awake()
    {
        //Remember to update amount of perks in PerkLetterbox (UiManager too)
        perks = new Perk[] { new SlowdownPerk(), new FireballPerk(), new BallMagnetPerk(), new FreezePerk(), new EasyComboPerk() };
        selectedPerkImage = transform.Find("Canvas/PerkButton/Image").GetComponent<Image>();
    }

    void Start()
    {
        // Applies a perk chosen before this scene loaded, before the unlock check and the event
        // subscriptions below.
        if (selectedPerkId != PerkId.None)
            PerkConfirmed();

        LevelInfo levelInfo = GeneralDataRepository.instance.GetCurrentLevelInfo();
        // The card is filled and queued only when the level grants a perk that the save data
        // doesn't list yet.
        if (levelInfo.unlockedPerkId != PerkId.None && !GeneralDataRepository.instance.IsPerkUnlocked(levelInfo.unlockedPerkId))
        {
            //It gets unlocked and display panel
            Transform unlockPerkPanelTransfrom = GameObject.FindWithTag("Canvas").transform.Find("PerkUnlockedPanel");
            unlockPerkPanelTransfrom.Find("YellowCard/PerkTitleText").GetComponent<Text>().text = I18n.Translate(StringKey.Congratulations);

            Perk p = perks.Single(per => per.id == levelInfo.unlockedPerkId);
            unlockPerkPanelTransfrom.Find("YellowCard/PerkDescriptionTitleText").GetComponent<Text>().text = string.Format(I18n.Translate(StringKey.UnlockedPerkDescription), p.Title);
            unlockPerkPanelTransfrom.Find("YellowCard/PerkImage").GetComponent<Image>().sprite = Resources.Load<Sprite>(PerkManager.perkIconPath + levelInfo.unlockedPerkId + "Perk");

            GameObject inGameTutorial = GameObject.FindWithTag("InGameTutorial");
            // The card waits for the loading panel to disappear or, when an in-game tutorial is
            // present, for its panel to be deactivated, so it doesn't overlap either one.
            if (inGameTutorial == null)
            {
                LoadingManager.instance.panelDisappeared += ShowPerkPopup;
            }
            else
            {
                inGameTutorial.transform.Find("Panel").GetComponent<UiActivator>().deactivated += ShowPerkPopup;
            }

            // The unlock is saved at once, before the popup appears, so this level doesn't offer
            // the card again.
            GeneralDataRepository.instance.UnlockPerk(levelInfo.unlockedPerkId);
        }

        //Check for unlocked perks
        string[] unlockedPerksStrings = GeneralDataRepository.instance.GetUnlockedPerks();
        // When the repository returns null, no button is hidden or priced.
        if (unlockedPerksStrings != null)
        {
            foreach (Transform child in GameObject.FindWithTag("Canvas").transform.Find("PerkPanel/PerkLetterbox"))
            {
                // Button children are named after a PerkId plus "Button", e.g. "FreezeButton"
                // gives "Freeze"; locked ones are hidden and unlocked ones show their price.
                string perkId = child.name.Replace("Button", string.Empty);
                if (! unlockedPerksStrings.Contains(perkId))
                {
                    child.gameObject.SetActive(false);
                    continue;
                }

                // Enum.Parse throws for a child name that doesn't match a PerkId.
                Perk perk = GetPerkByIdString(perkId);
                child.Find("CoinsText").GetComponent<Text>().text = perk.price.ToString();
            }
        }

        //register for game stop for perkButton activation
        GameManager.instance.win += GameManager_instance_win;
        // On win or game over, the perk button is made interactable again only if nothing was
        // bought.
        GameManager.instance.gameOver += GameManager_instance_gameOver;
    }

    void OnDisable()
    {
        //unregister for game stop for perkButton activation. Not expected to happen, but certainly to prevent crashes
        GameManager.instance.win -= GameManager_instance_win;
        GameManager.instance.gameOver -= GameManager_instance_gameOver;
        // Removing a handler that was never added leaves a C# event unchanged.
        LoadingManager.instance.panelDisappeared -= ShowPerkPopup;
    }

    void GameManager_instance_gameOver()
    {
        CheckPerkButtonActivation();
    }

    void GameManager_instance_win()
    {
        CheckPerkButtonActivation();
    }

    private void CheckPerkButtonActivation()
    {
        // A held perk keeps the button disabled, as PerkConfirmed set it.
        if (selectedPerkId == PerkId.None)
            perkButton.interactable = true;
    }

    protected virtual void OnPerkInitialized(EventArgs e)
    {
        var handler = perkInitialized;
        if (handler != null)
            handler(this, e);
    }

    private void ShowPerkPopup()
    {
        GameObject.FindWithTag("Canvas").transform.Find("PerkUnlockedPanel").gameObject.SetActive(true);
        SoundManager.instance.PlayPerkUnlockedFanfare();
    }

    /// <summary>
    /// Receives the PerkId name from a letterbox button; when coins fall short it shows the
    /// not-enough-coins panel and returns, otherwise it fills and opens the description popup.
    /// </summary>
    public void PerkSelected(string perkId)
    {
        Perk perk = GetPerkByIdString(perkId);
        if (GeneralDataRepository.instance.coins < perk.price)
        {
            GetComponent<UiManager>().ShowNotEnoughCoinsPanel();
            return;
        }

        //Display panel
        perkDescriptionPopup.transform.Find("YellowCard/PerkTitleText").GetComponent<Text>().text = perk.Title;
        perkDescriptionPopup.transform.Find("YellowCard/PerkDescriptionTitleText").GetComponent<Text>().text = perk.Description;
        perkDescriptionPopup.transform.Find("YellowCard/PerkPriceText").GetComponent<Text>().text = perk.price.ToString();
        Sprite pic = Resources.Load<Sprite>(PerkManager.perkIconPath + perkId + "Perk");
        perkDescriptionPopup.transform.Find("YellowCard/PerkImage").GetComponent<Image>().sprite = pic;
        transform.Find("Canvas/PerkButton").GetComponent<Animator>().SetTrigger("PerkSelected");
        perkDescriptionPopup.SetActive(true);

        var confirmButton = perkDescriptionPopup.transform.Find("YellowCard/ConfirmButton").GetComponent<Button>();
        // The same confirm button serves every perk, so old listeners are cleared and only this
        // perk's purchase is bound.
        confirmButton.onClick.RemoveAllListeners();
        confirmButton.onClick.AddListener(() => {
            PerkBought(perkId);
        });
    }

    private Perk GetPerkByIdString(string perkIdString)
    {
        // Enum.Parse is case-sensitive and throws on an unknown name; Single throws unless exactly
        // one perk has the id.
        PerkId perkId = (PerkId)Enum.Parse(typeof(PerkId), perkIdString);
        return perks.Single(p => p.id == perkId);
    }

    void PerkBought(string perkIdText)
    {
        PerkId perkId = (PerkId)Enum.Parse(typeof(PerkId), perkIdText);
        Perk p = perks.Single(per => per.id == perkId);
        // The balance was compared in PerkSelected before the confirm button was bound; here the
        // price is subtracted and the coin panel is redrawn.
        GeneralDataRepository.instance.coins -= p.price;
        CoinsAndStarsPanel.instance.UpdatePanel();
        GameManager.instance.GetComponent<UiManager>().ClosePerkPanel();
        perkDescriptionPopup.GetComponent<Animator>().SetTrigger("PanelOut");
        // The static id must be set before PerkConfirmed runs, because that method reads it to
        // find the button sprite and the perk.
        selectedPerkId = perkId;
        PerkConfirmed();
        Analytics.CustomEvent("perkBought",
            new Dictionary<string, object>
            {
                    { "levelName", Application.loadedLevelName },
                    { "perkId", perkIdText}
            });
    }

    void PerkConfirmed()
    {
        // The held-perk icon takes its sprite from the letterbox button named after the id, e.g.
        // "SlowdownButton".
        selectedPerkImage.sprite = transform.Find("Canvas/PerkPanel/PerkLetterbox/" + selectedPerkId + "Button").GetComponent<Image>().sprite;
        selectedPerkImage.color = Color.white;
        // Disabling the button stops a second perk being bought while one is held.
        perkButton.interactable = false;
        Perk p = perks.Single(per => per.id == selectedPerkId);
        // Only selectable perks get the particle effect and ball handlers; other perks only have
        // Initialize called.
        selectablePerk = p as SelectablePerk;
        if (selectablePerk != null)
        {
            usePerkParticles = Instantiate(usePerkParticlesPrefab);
            IEnumerable<PlayerController> players = GameObject.FindGameObjectsWithTag("Player").Select(go => go.GetComponent<PlayerController>());

            foreach (var playerController in players)
            {
                playerController.ballReceived += Player_ballReceived;
                playerController.ballFired += Player_ballFired;
                // ballReceived won't fire for a player who already holds the ball, so that player
                // shows the effect right away.
                if (playerController.ball != null)
                {
                    ActivateEffect(playerController);
                }
            }
        }

        // Initialize runs after the player hookup and before perkInitialized is raised, so
        // listeners see a prepared perk.
        p.Initialize();

        OnPerkInitialized(EventArgs.Empty);
    }

    private void Player_ballFired(Transform playerTransform, Vector3 direction)
    {
        DisableEffect(playerTransform.GetComponent<PlayerController>());
    }

    void Player_ballReceived(object sender, EventArgs e)
    {
        ActivateEffect(sender as PlayerController);
    }

    void ActivateEffect(PlayerController player)
    {
        var emission = usePerkParticles.GetComponent<ParticleSystem>().emission;
        emission.enabled = true;
        // The one particle object is parented to the receiving player at its origin; with several
        // players it follows the latest receiver.
        usePerkParticles.transform.parent = player.cachedTransform;
        usePerkParticles.transform.localPosition = Vector3.zero;
    }

    void DisableEffect(PlayerController player)
    {
        var emission = usePerkParticles.GetComponent<ParticleSystem>().emission;
        // Only emission stops; the object stays where it is so ActivateEffect can turn it back on.
        emission.enabled = false;
    }

    public void ClosePerkDescriptionPopup()
    {
        perkDescriptionPopup.GetComponent<Animator>().SetTrigger("PanelOut");
    }

    public IEnumerator ActivateSelectablePerkCoroutine()
    {
        // Copied and cleared at once, which marks the perk as used before the wait below.
        SelectablePerk selectedPerkTemp = selectablePerk;
        selectablePerk = null;

        SoundManager.instance.PlayPerkSlowdownIn();

        IEnumerable<PlayerController> players = GameObject.FindGameObjectsWithTag("Player").Select(p => p.GetComponent<PlayerController>());

        foreach (PlayerController player in players)
        {
            player.ballReceived -= Player_ballReceived;
            player.ballFired -= Player_ballFired;
            // A player holding the ball swaps the waiting effect for a start effect parented to
            // that player.
            if (player.ball != null)
            {
                DisableEffect(player);
                Transform starEffectTransform = Instantiate(startPerkParticlesPrefab).transform;
                starEffectTransform.parent = player.cachedTransform;
                starEffectTransform.localPosition = Vector3.zero;
            }
        }

        // WaitForSecondsRealtime ignores timeScale, so this tenth-speed pause lasts 0.5 real
        // seconds, not the 5 it would take in scaled time.
        Time.timeScale = 0.1f;

        yield return new WaitForSecondsRealtime(0.5f);

        // Normal speed is restored before StartPerk because SlowdownPerk sets its own timeScale
        // there, which this line would otherwise overwrite.
        Time.timeScale = 1f;
        selectedPerkTemp.StartPerk();

        SelectablePerkEnabledEventArgs args = new SelectablePerkEnabledEventArgs
        {
            PerkId = selectedPerkTemp.id
        };

        OnSelectablePerkActivated(args);

    }

    protected virtual void OnSelectablePerkActivated(SelectablePerkEnabledEventArgs e)
    {
        var handler = selectablePerkEnabled;
        if (handler != null)
            handler(this, e);
    }

    public void ClosePerkUnlockedPanel()
    {
        GameObject.FindWithTag("Canvas").transform.Find("PerkUnlockedPanel").GetComponent<Animator>().SetTrigger("PanelOut");
    }

}

/// <summary>
/// Holds a perk's fixed id and price and its localized title and description; StartPerk marks the
/// perk as used.
/// </summary>
public abstract class Perk
{
    public abstract void Initialize();

    public Perk(PerkId perkId, int price)
    {
        this.id = perkId;
        this.price = price;
    }

    public abstract string Title { get; }
    public abstract string Description { get; }
    public PerkId id { get; protected set; }
    public int price { get; protected set; }

    public event EventHandler perkStarted;

    /// <summary>
    /// Swaps the HUD perk icon for the empty sprite and resets the static selection, then raises
    /// perkStarted.
    /// </summary>
    public virtual void StartPerk()
    {
        Image img = GameManager.instance.transform.Find("Canvas/PerkButton/Image").GetComponent<Image>();
        img.sprite = GameManager.instance.GetComponent<PerkManager>().emptyPerkImage;
        PerkManager.selectedPerkId = PerkId.None;
        OnPerkStarted(EventArgs.Empty);
    }

    protected virtual void OnPerkStarted(EventArgs e)
    {
        var handler = perkStarted;
        if (handler != null)
            handler(this, e);
    }
}

/// <summary>
/// PerkManager treats instances of this type as perks the player fires manually, and wires the
/// ball-holder particles for them.
/// </summary>
public abstract class SelectablePerk : Perk
{
    public SelectablePerk(PerkId perkId, int price) : base(perkId, price) { }
}

/// <summary>
/// Runs the effect for perkDuration seconds on the shared PerkTimer.
/// </summary>
public abstract class SelectablePerkWithTime : SelectablePerk
{
    protected Timer timer;
    protected float perkDuration;

    public SelectablePerkWithTime(PerkId perkId, int price, float perkDuration) : base(perkId, price)
    {
        this.perkDuration = perkDuration;
    }

    /// <summary>
    /// Nothing is prepared at confirmation; the work starts in StartPerk.
    /// </summary>
    public override void Initialize() { }

    /// <summary>
    /// Overrides undo their own effect and call base so the timer's exit animation plays.
    /// </summary>
    protected virtual void Disable()
    {
        timer.GetComponent<Animator>().SetTrigger("PerkTimerOut");
    }

    public override void StartPerk()
    {
        base.StartPerk();
        timer = GameManager.instance.transform.Find("Canvas/PerkTimer").GetComponent<Timer>();
        // Disable is attached to time-up, win and game over, so the first of these to happen ends
        // the effect.
        timer.timeUp += Disable;
        GameManager.instance.win += Disable;
        GameManager.instance.gameOver += Disable;

        timer.gameObject.SetActive(true);
        // startTime must be set before StartCountDown; SlowdownPerk passes 6 seconds.
        timer.startTime = perkDuration;
        timer.StartCountDown();
    }
}

/// <summary>
/// Sent with selectablePerkEnabled to carry the id of the selectable perk that has just started.
/// </summary>
public class SelectablePerkEnabledEventArgs : EventArgs
{
    public PerkId PerkId { get; set; }
}
