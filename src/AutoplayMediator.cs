/*
 * Drives a demo player that makes random moves. Each time the animation sequencer finishes, a
 * coroutine picks one of four directions and dispatches it as a player move. The mapChanged flag
 * is cleared before the dispatch and set again by the map-changed signal, which shows whether the
 * move did anything. Game over stops the loop, turns autoplay off and reloads gameplay one second
 * later.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using strange.extensions.mediation.impl;
using VELREVEL.Animation;

public class AutoplayMediator : VELREVEL.Strange.BIMediator<AutoplayView>
{
	// Injections.

	[Inject] public PlayerMoveSignal playerMove { get; set; }
	[Inject] public GameplayOverSignal gameOver { get; set; }
	[Inject] public OnMapChangedSignal mapChange { get; set; }
	[Inject] public AnimationSequencer sequencer { get; set; }
	[Inject] public LoadGameplaySignal loadGameplay { get; set; }
	
	// Methods.

	public override void OnRegister()
	{
		mapChange.AddListener(OnMapChanged);
		gameOver.AddListener(OnGameOver);
		sequencer.OnComplete += OnComplete;
	}

	public override void OnRemove()
	{
		mapChange.RemoveListener(OnMapChanged);
		gameOver.RemoveListener(OnGameOver);
		sequencer.OnComplete -= OnComplete;
	}

	private void OnMapChanged(MapChangeData data)
	{
		mapChanged = true;
		view.autoplay = true;
	}

	private void OnGameOver(GameplayResult result)
	{
		StopAllCoroutines();
		view.autoplay = false;
		Invoke("LoadGameplay", 1);
	}

	private void LoadGameplay()
	{
		loadGameplay.Dispatch();
	}

	private void OnComplete()
	{
		mapChanged = true;
		StartCoroutine(RandomMove());
	}

	private bool mapChanged;
	private IEnumerator RandomMove()
	{
		yield return 0.02f;
		if (view.autoplay)
		{
			mapChanged = false;

			// Range with int bounds excludes the maximum, so move is 0, 1, 2 or 3.
			int move = UnityEngine.Random.Range(0, 4);
			Point2D sentMove = new Point2D();
			switch(move)
			{
				case 0:
					sentMove = Point2D.left;
					break;
				case 1:
					sentMove = Point2D.right;
					break;
				case 2:
					sentMove = Point2D.up;
					break;
				case 3:
					sentMove = Point2D.down;
					break;
			}
			playerMove.Dispatch(sentMove);

			// Still false means no map-change notice arrived during the dispatch, so OnComplete
			// schedules another random move right away.
			if (!mapChanged)
            {
				OnComplete();
			}
		}
	}
}
