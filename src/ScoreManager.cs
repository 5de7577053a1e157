/*
 * Keeps the score. Each change of ball holder counts as a pass worth its length, with bonuses for
 * long passes and quick combos, and rival and post events add fixed amounts for grazes, slide
 * tackles and post hits. Every change goes through the points property, which pushes the total to
 * the UI manager and raises pointsEarned; other components learn of bonuses through the remaining
 * events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class ScoreManager : MonoBehaviour
{
	private PlayerController _lastPlayer;
	private int _points;
	private UiManager uiManager;
	/// <summary>
	/// Reset to zero by each scored pass; a pass made while it is still below timeForCombo
	/// continues the combo.
	/// </summary>
	[HideInInspector] public float lastPassTime;
	private int comboCount;
	[HideInInspector] public float timeForCombo = .6f;
	private float distanceForLongPass = 7f;
	private int pointsPerMeter = 500;
	private float longPassMultiplier = 1.2f;
	private int grazePoints = 2500;
	private int slideTacklePoints = 5000;
	private int postTouchedPoints = 25000;
	/// <summary>
	/// Rivals already rewarded for a graze, so each rival pays out only once for the lifetime of
	/// this component.
	/// </summary>
	private List<RivalController> alreadyGrazedPlayers = new List<RivalController>();

	public GameObject comboTextPrefab;
	public GameObject longPassUI;

	public event Action longPassDone;
	public event Action<int> comboDone;
	public event Action<int> pointsEarned;
	public event Action rivalGrazed;
	public event Action slidetackleCaused;

	public int totalPasses
	{
		get;
		set;
	}

	public PlayerController lastPlayer
	{
		get
		{
			return _lastPlayer;
		}
		set
		{
			// The first assignment only records the holder. Each later one scores the distance
			// truncated to whole metres at 500 points per metre, times 1.2 above 7 metres, and
			// times 1.75, 2.5, 3.25 and so on for each combo step. For example, a quick 10 metre
			// second pass gives 5000, then 6000, then 10500, shown as x2.
			if(lastPlayer != null)
			{
				int distance = (int)Vector3.Distance(value.cachedTransform.position, lastPlayer.cachedTransform.position);
				float points = distance * pointsPerMeter;

				if(distance > distanceForLongPass)
				{
					longPassUI.SetActive(true);
					SoundManager.instance.PlayLongPassSound();

					points *= longPassMultiplier;
					OnLongPassDone();
				}

				// The first scored pass can never combo because totalPasses is still 0; a slow
				// pass resets the chain.
				if(totalPasses >= 1 && lastPassTime < timeForCombo)
				{
					SoundManager.instance.PlayCheerComboSound(comboCount);

					comboCount++;
					points *= (comboCount * .75f) + 1;
					Vector3 position = value.cachedTransform.position;
					ShowComboText(position, "x" + (comboCount + 1));

					OnComboDone(comboCount);
				}
				else
				{
					comboCount = 0;
				}

				lastPassTime = 0;
				this.points += (int)points;
				totalPasses++;
			}
			
			_lastPlayer = value;
		}
	}

	public int points
	{
		get
		{
			return _points;
		}
		set
		{
			// Writes the new total to both the field and the UI, then notifies listeners with it.
			_points = uiManager.score = value;
			OnPointsEarned();
		}
	}
	
	void Start ()
	{
		uiManager = GetComponent<UiManager>();

		// Only rivals tagged Rival and present when Start runs are wired up.
		foreach(RivalController rc in GameObject.FindGameObjectsWithTag("Rival").Select(r => r.GetComponent<RivalController>()))
		{
			rc.playerGrazed += RivalGrazed;
			rc.slideTackle += RivalSlideTackle;
		}

		GameObject.FindWithTag("Goal").transform.Find("Posts").GetComponent<PostCollision>().postTouched += PostTouched;
	}

	void ShowComboText(Vector3 position, string text)
	{
		// Moves the combo text one unit along z, and keeps its world position when it is parented
		// to WorldCanvas.
		position.z++;
		Text comboText = Instantiate(comboTextPrefab, position, Quaternion.Euler(91, 0, 0)).GetComponent<Text>();
		comboText.text = text;
		Transform UICanvas = transform.Find("WorldCanvas");

		comboText.transform.SetParent(UICanvas, true);
	}

	void RivalGrazed(RivalController player)
	{
		if(!alreadyGrazedPlayers.Contains(player))
		{
			SoundManager.instance.PlayGrazeSound();
			alreadyGrazedPlayers.Add(player);
			points += grazePoints;
			OnRivalGrazed();
		}
	}

	void PostTouched()
	{
		points += postTouchedPoints;
	}

	void RivalSlideTackle(object sender, System.EventArgs e)
	{
		points += slideTacklePoints;
		OnSlideTackleCaused();
	}

	protected virtual void OnLongPassDone() {
		if (longPassDone != null) {
			longPassDone();
		}
	}

	protected virtual void OnSlideTackleCaused() {
		if (slidetackleCaused != null) {
			slidetackleCaused();
		}
	}

	protected virtual void OnComboDone(int comboCount) {
		if (comboDone != null) {
			comboDone(comboCount);
		}
	}

	protected virtual void OnPointsEarned() {
		if (pointsEarned != null) {
			pointsEarned(points);
		}
	}

	protected virtual void OnRivalGrazed() {
		if (rivalGrazed != null) {
			rivalGrazed();
		}
	}
}
