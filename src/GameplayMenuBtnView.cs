/*
 * Button view with no members of its own, driven by the gameplay menu-button mediator.
 */
using UnityEngine;
using UnityEngine.UI;
using strange.extensions.mediation.impl;

public class GameplayMenuBtnView : ButtonView
{
}
