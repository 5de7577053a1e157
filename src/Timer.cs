/*
 * Counts a float down from startTime each frame while running, and shows the fraction left in
 * timerImage. When it reaches zero, it stops itself and raises timeUp.
 */
using System;
using UnityEngine;
using UnityEngine.UI;


public class Timer : MonoBehaviour {
	
	private bool isPaused = true;
	public float startTime;
	public Image timerImage;

	public float timeRemaining
	{
		get;
		protected set;
	}
	
	public float percentageRemaining
	{
		get
		{
			return timeRemaining / startTime;
		}
	}

	public event Action timeUp;
	public event Action countDownStarted;

	// Update is called once per frame
	void Update () {
		if(!isPaused)
		{
			DoCountDown();
		}
	}
	
	void DoCountDown()
	{
		timeRemaining -= Time.deltaTime;
		timerImage.fillAmount = percentageRemaining;

		// The last frame can take timeRemaining slightly below zero: with 0.01 left, a 0.016
		// second frame gives -0.006.
		if(timeRemaining <= 0)
		{
			Stop();
			OnTimeUp();
		}
	}
	
	public void StartCountDown()
	{
		Reset();
		Resume();
		OnCountDownStarted();
	}
	
	/// <summary>
	/// Resumes without resetting, unlike StartCountDown.
	/// </summary>
	public void Resume()
	{
		isPaused = false;
	}
	
	public void Stop()
	{
		isPaused = true;
	}
	
	public void Reset()
	{
		timeRemaining = startTime; 
	}

	protected virtual void OnCountDownStarted() {
		if (countDownStarted != null) {
			countDownStarted();
		}
	}

	protected virtual void OnTimeUp() {
		if (timeUp != null) {
			timeUp();
		}
	}
}
