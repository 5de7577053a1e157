/*
 * Coordinates play around the ball. It holds the singleton and the current ball holder, dresses
 * all players from the locker rooms at start, and every half second activates only players near
 * the ball. A tap on a ball-holding player triggers a selectable perk; any other tap makes the
 * holder shoot toward it and shows the touch circle there. After each shot a countdown ends the
 * game unless a new holder, set through currentPlayer, cancels it within two seconds.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using System.Linq;

public class PlayerManager : MonoBehaviour
{
    private ScoreManager scoreManager;
    public PerkManager perkManager;
    private PlayerController _currentPlayer;
    private Transform ball;

    public Transform touchCircle;

    public GameObject starsParticlesPrefab;

    public GameObject commonPlayerPrefab;
    public GameObject fatPlayerPrefab;

    private int playerLayer;

    public RuntimeAnimatorController playerAnimatorController;
    public RuntimeAnimatorController rivalAnimatorController;
    public RuntimeAnimatorController goalKeeperAnimatorController;


    public static Equipment alternateRivalEquipment;

    /// <summary>
    /// Compared with a squared distance, so players farther than about 17.3 units from the ball,
    /// the square root of 300, are deactivated.
    /// </summary>
    private float playerSpawnDistance = 300;
    private float maxBallFreeTime = 2f;

    public static PlayerManager instance { get; private set; }

    public PlayerBase[] players { get; private set; }


    public ParticleSystem terrainParticles { get; set; }

    /// <summary>
    /// Every assignment, null included, stops the ball-free countdown; a non-null holder also
    /// becomes the last player for scoring and receives the terrain particles.
    /// </summary>
    public PlayerController currentPlayer
    {
        get
        {
            return _currentPlayer;
        }
        set
        {
            _currentPlayer = value;

            StopCoroutine("BallFreeCount");

            if (_currentPlayer != null)
            {
                scoreManager.lastPlayer = value;

                if (terrainParticles != null)
                {
                    _currentPlayer.grassParticles = terrainParticles;
                }
            }

        }
    }

    void Awake()
	{
		instance = this;
        scoreManager = GetComponent<ScoreManager>();

        ball = GameObject.FindWithTag("Ball").transform;
		// Stored as a bit mask rather than a layer index, as the raycast in Fire expects.
		playerLayer = 1 << LayerMask.NameToLayer("Player");
	}

    /// <summary>
    /// If the rival kit shares any main color with the player's kit, it is replaced by a random
    /// equipment sharing none. On a retry the pick kept in the static alternateRivalEquipment is
    /// reused, so the rival looks the same. Each player is then dressed by type, with anything
    /// neither controller nor rival dressed as a goalkeeper.
    /// </summary>
    private void SetRivalSkinAndEquipment()
    {
        // Get all players in game
        players = FindObjectsOfType<PlayerBase>();

        PlayerLockerRoom playerLockerRoom = GetComponent<PlayerLockerRoom>();
        RivalLockerRoom rivalLockerRoom = GetComponent<RivalLockerRoom>();

        // Check if rival equipment has same main color as players.
        // If so, change it until it hasn't.
        if (playerLockerRoom.equipment.mainColors.Any(c => rivalLockerRoom.equipment.mainColors.Contains(c)))
        {
            if (!GameManager.instance.isRetry)
            {
                List<Equipment> availableEquipments = ProductInfo.equipments.Where(e => e.mainColors.Any(c => playerLockerRoom.equipment.mainColors.Contains(c)) == false).ToList();

                if (availableEquipments.Count > 0)
                {
                    alternateRivalEquipment = availableEquipments[UnityEngine.Random.Range(0, availableEquipments.Count)];
                }
            }

            // If no equipment qualified, the static keeps its earlier value, which may be null.
            rivalLockerRoom.equipment = alternateRivalEquipment;
        }
         
		for(int i = 0; i < players.Length; i++)
		{
			SkinnedMeshRenderer playerSkinnedMeshRenderer = players[i].transform.Find("TikiPlayer/Character").gameObject.GetComponent<SkinnedMeshRenderer>();

			if(players[i] is PlayerController)
			{
				playerLockerRoom.EquipPlayer(playerSkinnedMeshRenderer);
			}
			else if(players[i] is RivalController)
			{
				rivalLockerRoom.EquipPlayer(playerSkinnedMeshRenderer);
			}
			else
			{
				rivalLockerRoom.EquipGoalkeeper(playerSkinnedMeshRenderer);
			}
		}

        // Destroy lockerRoom controllers because they are not needed anymore
        Destroy(rivalLockerRoom);
        Destroy(playerLockerRoom);
	}

	// Use this for initialization

	void Start ()
    {   
        SetRivalSkinAndEquipment();

        // EnablePlayers runs at once and then every half second.
        InvokeRepeating("EnablePlayers", 0, 0.5f);
    }

    private void EnablePlayers()
    {
        if (GameManager.instance.isGameOver)
            return;

        foreach (PlayerBase player in players)
        {
            // With the threshold of 300, a player 15 units away (225) is activated and one 20
            // units away (400) is deactivated.
            if (Vector3.SqrMagnitude(ball.position - player.cachedTransform.position) > playerSpawnDistance)
                player.DeactivateComponents();
            else
                player.ActivateComponents();
        }   
    }

    private void OnEnable()
    {
        GestureManager.singleTap += Fire;
    }

	private void OnDisable()
	{
        GestureManager.singleTap -= Fire;
	}

	private void Fire(Vector2 screenPosition)
    {
		if(currentPlayer != null && GameManager.instance.isGameOver == false) 
		{
			RaycastHit hit;

			if(Physics.Raycast( FollowerCamera.instance.cachedCamera.ScreenPointToRay(screenPosition), out hit, Mathf.Infinity, playerLayer))
			{   
				// A tap on a ball-holding player never shoots; it only starts the selectable perk
				// when one is available.
				if(hit.collider.tag == "Player" && hit.collider.gameObject.GetComponent<PlayerController>().ball != null)
				{
                    if(perkManager.selectablePerk != null)
                        StartCoroutine( perkManager.ActivateSelectablePerkCoroutine() );
                            
					return;
				}
			}

            bool isQuickPass = false;

            // Quick pass when at least one pass was made and lastPassTime, which Update grows
            // while a holder exists, is still below timeForCombo; stars appear one unit ahead of
            // the holder.
            if (scoreManager.totalPasses >= 1 && scoreManager.lastPassTime < scoreManager.timeForCombo)
            {
                Vector3 particlesPosition = currentPlayer.cachedTransform.position + currentPlayer.cachedTransform.forward;
                Instantiate<GameObject>(starsParticlesPrefab, particlesPosition, Quaternion.Euler(270, 0, 0));
                isQuickPass = true;
            }

            touchCircle.gameObject.SetActive(true);
			Vector3 circlePosition = FollowerCamera.instance.cachedCamera.ScreenToWorldPoint(new Vector3(screenPosition.x, screenPosition.y, FollowerCamera.instance.cachedTransform.position.y));
			circlePosition.y = 1;
			touchCircle.position = circlePosition;

			// Fire clears currentPlayer, which stops any earlier countdown before a new one starts
			// below.
			currentPlayer.Fire(screenPosition, isQuickPass);

            SoundManager.instance.PlayShotSound();

            StartCoroutine("BallFreeCount");
		}
	}

    /// <summary>
    /// Adds frame time until maxBallFreeTime is reached, then ends the game; it is started and
    /// stopped by name, so the currentPlayer setter can cancel it.
    /// </summary>
    IEnumerator BallFreeCount()
    {
        float timer = 0;
        while(timer < maxBallFreeTime)
        {
            timer += Time.deltaTime;
            yield return null;
        }

        GameManager.instance.GameOver();
    }

	void Update ()
    {
        if (currentPlayer != null)
        {
            scoreManager.lastPassTime += Time.deltaTime;
        }
	}
}
