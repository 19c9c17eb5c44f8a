/*
 * Holds the flag the autoplay mediator checks before each random move; it starts true.
 */
using UnityEngine;
using UnityEngine.UI;
using strange.extensions.mediation.impl;

public class AutoplayView : View
{
	// Properties.

	public bool autoplay = true;
}
