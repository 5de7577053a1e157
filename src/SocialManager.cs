using UnityEngine;
using Prime31;

public class SocialManager : MonoBehaviour {

	void OnEnable()
	{
		GPGManager.authenticationSucceededEvent += AuthenticationSucceed;
	}

	void OnDisable()
	{
		GPGManager.authenticationSucceededEvent -= AuthenticationSucceed;
	}

	void AuthenticationSucceed(string message)
	{

	}

	// Use this for initialization
	void Start () {
#if !UNITY_IOS
		PlayGameServices.authenticate();
#endif
	}
	
	public void OnLeaderboardButtonPressed()
	{
		CommonUIAudioManager.instance.PlayRewardedVideoSound();
#if !UNITY_IOS
		PlayGameServices.showLeaderboard("YOUR_LEADERBOARD_ID");
#endif
	}
}
