/*
 * Updates the score field only when the value differs, then pulses a circle. The circle snaps to
 * zero scale, then grows to 4 with a cubic ease-out over 0.5 s while fading from full opacity.
 */
using UnityEngine;
using UnityEngine.UI;
using strange.extensions.mediation.impl;
using DG.Tweening;

public class ScoreView : View
{
	// Properties.

	[SerializeField] private ValueField value;
	[SerializeField] private Image circle;

	// Methods.

	public void SetScore(int score)
	{
		if (value.GetValue() != score)
		{
			value.SetValue(score, true);
            AnimateCircle();
        }
	}

    private void AnimateCircle()
    {
        // Completing the previous scale tween first lets a quick run of score changes restart the
        // pulse from zero.
        circle.transform.DOKill(true);
        circle.transform.localScale = Vector3.zero;
        circle.transform.DOScale(4, 0.5f).SetEase(Ease.OutCubic);
        Color color = circle.color;
        color.a = 1;
        circle.color = color;
        circle.DOKill(true);
        circle.DOFade(0, 0.5f);
    }
}
