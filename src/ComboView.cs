/*
 * Animates the combo meter. Update eases the image fill toward the stored progress. A circle
 * pulses by scaling from 0 to 4 while fading out over one second. A change in progress fires one
 * pulse. Becoming active starts an endless pulse and plays the ready sound, and becoming inactive
 * stops it. The use button is interactable only while active.
 */
using UnityEngine;
using UnityEngine.UI;
using strange.extensions.mediation.impl;
using DG.Tweening;

public class ComboView : View
{
	// Properties.

	[SerializeField] private Image progressImage;
	[SerializeField] private Button useComboBtn;
	[SerializeField] private Image circle;

	private ComboSFX comboSFX;
	private float progress;
	private bool active;

	// Methods.

	protected override void Start()
	{
		base.Start();
		comboSFX = GetComponent<ComboSFX>();
	}

	private void Update()
	{
		// Lerp at 10 × deltaTime closes about a sixth of the remaining gap per frame at 60 fps.
		progressImage.fillAmount = Mathf.Lerp(progressImage.fillAmount, progress, 10 * Time.deltaTime);
	}

	public void SetProgress(float value)
	{
		if (progress != value)
		{
			Animate();
		}
		progress = value;
	}

	public void SetActive(bool value)
	{
		if (value != active)
		{
			if (value)
			{
				Animate(true);
				comboSFX.PlayComboReady();
			}
			else
			{
				StopAnimate();
			}
		}
		active = value;
		useComboBtn.interactable = value;
	}

	public void Animate(bool repeat = false)
	{
		StopAnimate();
		circle.transform.localScale = Vector3.zero;
		Color color = circle.color;
		color.a = 1;
		circle.color = color;

		circle.transform.DOScale(4, 1).SetLoops(repeat ? int.MaxValue : 1);
		circle.DOFade(0, 1).SetLoops(repeat ? int.MaxValue : 1);
	}

	public void StopAnimate()
	{
		// Passing true completes the tweens before killing them, so the circle snaps to its end
		// scale and fade.
		circle.transform.DOKill(true);
		circle.DOKill(true);
	}
}
