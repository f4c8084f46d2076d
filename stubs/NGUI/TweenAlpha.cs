// Stand-in for NGUI's TweenAlpha: not NGUI's code, only the members that the game's scripts call and what a
// scene sets on it, written from those calls.
using System;
using UnityEngine;

/// <summary>
/// While enabled, fades the widget on its object from 'from' to 'to' over duration seconds after delay, on
/// unscaled time (a paused game still counts down); at the end it disables itself and calls onFinished.
/// </summary>
public class TweenAlpha : MonoBehaviour
{
	public float from = 1f;
	public float to = 1f;
	public float duration = 1f;
	public float delay;
	public Action onFinished;

	float fElapsed;

	public void ResetToBeginning()
	{
		fElapsed = 0f;
		Sample(0f);
	}

	void Update()
	{
		fElapsed += Time.unscaledDeltaTime;
		if (fElapsed < delay) return;
		float fFactor = duration > 0f ? Math.Min(1f, (fElapsed - delay) / duration) : 1f;
		Sample(fFactor);
		if (fFactor >= 1f)
		{
			enabled = false;
			if (onFinished != null) onFinished();
		}
	}

	void Sample(float fFactor)
	{
		UIWidget cWidget = GetComponent<UIWidget>();
		if (cWidget != null) cWidget.alpha = from + (to - from) * fFactor;
	}
}
