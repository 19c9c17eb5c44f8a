using BI.Windows;
using UnityEngine;
using UnityEngine.Events;
using DG.Tweening;

// Fades and scales a window in; out, then reports that it is done.
public class WindowTweenAnimation : IWindowAnimation
{
	// Properties.

	private const float DURATION = 0.25f;
	private Transform transform;
	private CanvasGroup canvasGroup;

	// Methods.

	public WindowTweenAnimation(Transform transform, CanvasGroup canvasGroup)
	{
		this.transform = transform;
		this.canvasGroup = canvasGroup;
	}

	public void Show()
	{
		canvasGroup.alpha = 0;
		transform.localScale = 0.8f * Vector3.one;
		canvasGroup.DOFade(1, DURATION);
		transform.DOScale(1, DURATION);
	}

	public void Hide(UnityAction onComplete)
	{
		canvasGroup.DOKill();
		canvasGroup.DOFade(0, DURATION);
		transform.DOScale(0.8f, DURATION).OnComplete(() => onComplete());
	}
}
