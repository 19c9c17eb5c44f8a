/*
 * A window animated by a tween over its transform and the CanvasGroup it requires.
 */
using BI.Windows;
using UnityEngine;

[RequireComponent(typeof(CanvasGroup))]
public class TweenWindow : Window
{
    #region Protected

    protected override IWindowAnimation GetAnimation()
    {
        return new WindowTweenAnimation(transform, GetComponent<CanvasGroup>());
    }

    #endregion
}
