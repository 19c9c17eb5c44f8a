/*
 * Turns arrow-key presses into direction events through OnMove.
 */
using UnityEngine;
using UnityEngine.Events;
using strange.extensions.mediation.impl;

public class MoveInputView : View
{
	// Properties.

	public UnityAction<Point2D> OnMove;
	private static readonly KeyCode[] keys = { KeyCode.LeftArrow, KeyCode.RightArrow, KeyCode.UpArrow, KeyCode.DownArrow };
	/// <summary>
	/// Parallel to keys: index i pairs a key with its direction.
	/// </summary>
	private static readonly Point2D[] directions = { Point2D.left, Point2D.right, Point2D.up, Point2D.down };

	// Methods.

	private void Update()
	{
		// Several arrows pressed in one frame each fire, in left, right, up, down order.
		for (int i = 0; i < keys.Length; i++)
		{
			if (Input.GetKeyDown(keys[i]) && OnMove != null)
			{
				OnMove(directions[i]);
			}
		}
	}
}
