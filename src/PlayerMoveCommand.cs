/*
 * Applies a move to the game model and plays the move animation only when the board changed;
 * LoadGameplayCommand reuses MOVE_LENGTH.
 */
using strange.extensions.command.impl;
using VELREVEL.Animation;

public class PlayerMoveCommand : Command
{
	// Injections.

	[Inject] public Point2D direction { get; set; }
	[Inject] public GameplayModel gameplayModel { get; set; }
	[Inject] public AnimationSequencer sequencer { get; set; }

	// Properties.

	public const float MOVE_LENGTH = 0.3f;

	// Methods.

	public override void Execute()
	{
		if (gameplayModel.Move(direction))
		{
			sequencer.Play(MOVE_LENGTH);
		}
	}
}
