/*
 * Base for scripted tutorials. Subclasses fill moveQueue with steps, and NextMove runs a step when
 * isActive and actionHappened allow it. ActionNotify sets actionHappened. Both flags start true,
 * so the first step can run immediately.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public abstract class TutorialModel
{
	// Delegates.

	protected delegate void TutorialMove();

	// Properties.

	public bool isActive;
	public bool actionHappened;
	protected GameplayModel gameplay;
	protected Queue<TutorialMove> moveQueue;

	// Methods.

	protected TutorialModel(GameplayModel gameplayModel)
	{
		this.gameplay = gameplayModel;
		this.moveQueue = new Queue<TutorialMove>();
		this.isActive = true;
		this.actionHappened = true;
	}

	public abstract void NextMove();

	public virtual void ActionNotify()
	{
		this.actionHappened = true;
	}

	protected List<Point2D> GetMapCorners()
	{
		// The corners come in the order (0,0), (0,h-1), (w-1,0), (w-1,h-1); scans that keep the
		// last match favour later entries.
		return new List<Point2D>() { new Point2D(0, 0), new Point2D(0, gameplay.mapModel.size.y - 1),
			new Point2D(gameplay.mapModel.size.x - 1, 0), new Point2D(gameplay.mapModel.size.x - 1, gameplay.mapModel.size.y -1)};
	}
}
