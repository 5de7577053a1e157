/*
 * Lets a button inside a scrolling view still fire when a press turns into a short drag. A drag
 * that starts and ends on the same button and lasts between 0.35 and 0.4 seconds invokes that
 * button's onClick.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class ScrollRectHack : MonoBehaviour, IBeginDragHandler, IEndDragHandler
{
	private Button pressedButton;
	private float timeElapsed;
	private float timeForPressButton = .4f;
	private float minTimeForPressButton = .35f;

	public void OnBeginDrag(PointerEventData eventData)
	{
		if(eventData.pointerPress != null)
		{
			pressedButton = eventData.pointerPress.GetComponent<Button>();
		}

		StartCoroutine("BeginCount");
	}

	public void OnEndDrag(PointerEventData eventData)
	{
		StopCoroutine("BeginCount");

		Button releasedButton = null;

		if(eventData.pointerCurrentRaycast.gameObject != null)
		{
			releasedButton = eventData.pointerCurrentRaycast.gameObject.GetComponent<Button>();
		}

		if(pressedButton != null && releasedButton != null && timeElapsed >= minTimeForPressButton && timeElapsed <= timeForPressButton && pressedButton == releasedButton)
		{
			pressedButton.onClick.Invoke();
		}

		timeElapsed = 0;
		pressedButton = null;
	}

	/// <summary>
	/// Adds each frame's time until OnEndDrag stops it by name and clears the count.
	/// </summary>
	IEnumerator BeginCount()
	{
		while(true)
		{
			timeElapsed += Time.deltaTime;
			yield return null;
		}
	}
}
