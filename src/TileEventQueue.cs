/*
 * A first-in, first-out queue of tile events; Run, called by GameplayModel.Move, also runs events
 * added while it drains.
 */
using System.Collections.Generic;

public class TileEventQueue
{
	// Properties.

	private Queue<TileEvent> events = new Queue<TileEvent>();

	// Methods.

	public void Add(TileEvent tileEvent)
	{
		events.Enqueue(tileEvent);
	}

	public void Run()
	{
		while (events.Count > 0)
		{
			events.Dequeue().Execute();
		}
	}
}
