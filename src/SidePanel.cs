/*
 * Fades its CanvasGroup in after a delay, or out, either animated or at once.
 */
using UnityEngine;
using DG.Tweening;

[RequireComponent(typeof(CanvasGroup))]
public class SidePanel : MonoBehaviour
{
	// Methods.

	public void Show(float delay)
	{
		CanvasGroup group = GetComponent<CanvasGroup>();
		// Kills any running fade first, so it cannot go on changing alpha against the new one.
		group.DOKill();
		group.DOFade(1, 0.3f).SetDelay(delay);
	}

	public void Hide(bool animated)
	{
		CanvasGroup group = GetComponent<CanvasGroup>();
		group.DOKill();
		if (animated)
		{
			group.DOFade(0, 0.3f);
		}
		else
		{
			group.alpha = 0;
		}
	}
}
