/*
 * Button view bound to one power-up type. It shows a price if a price field is set. If a shake
 * component is set, it shakes at most every 15 s of real time. Because shakeTimestamp starts at 0,
 * the first shake comes once the app has run 15 s.
 */
using UnityEngine;
using UnityEngine.UI;
using strange.extensions.mediation.impl;
using DG.Tweening;

public class PowerBtnView : ButtonView
{
	// Properties.

	[SerializeField] private PowerUpType type;
	[SerializeField] private ValueField price;
	[SerializeField] private TransformShake shake;
	public bool useOnRemove;
	private float shakeTimestamp;

	// Methods.

	public void SetPrice(int value)
	{
		if(price != null)
		{
			price.SetValue(value);
		}
	}

	public PowerUpType powerType
	{
		get
		{
			return type;
		}
	}

	private void Update()
	{
		// realtimeSinceStartup ignores timeScale, so the shake interval keeps running while the
		// game is paused.
		if (shake != null && Time.realtimeSinceStartup - shakeTimestamp > 15)
		{
			shake.Shake();
			shakeTimestamp = Time.realtimeSinceStartup;
		}
	}
}
