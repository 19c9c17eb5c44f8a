using System;

public class ConcreteGameplayModel<T> : GameplayModel where T : TileGenerator
{
	// Injections.

	[Inject] public TutorialMoveSignal tutorialMove { get; set; }

	// Properties.

	public T tileGenerator { get; private set; }

	// Methods.

	public ConcreteGameplayModel(GameplayParameters parameters) : base(parameters)
	{
		tileGenerator = (T)Activator.CreateInstance(typeof(T), this);
	}

	// A first game runs the tutorial, its first step at once. Later games start with two tiles.
	public void NewGame(bool tutorialCompleted)
	{
		tutorial = new FirstGameTutorial<T>(this);
		tutorial.isActive = !tutorialCompleted;
		if (tutorial.isActive)
		{
			tutorial.NextMove();
		}
		else
		{
			tileGenerator.TrySpawnTiles();
			tileGenerator.TrySpawnTiles();
		}
	}

	public void TutorialMoveCompleted(int step)
	{
		tutorialMove.Dispatch(step);
	}

	protected override void SpawnTiles()
	{
		tileGenerator.TrySpawnTiles();
	}
}
