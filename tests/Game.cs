using System;
using System.IO;
using System.Linq;
using BI.Windows;
using strange.extensions.context.impl;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the game through the engine stand-in and drives it as the example does.
public abstract class Game
{
	protected StringWriter log = new();

	protected Game()
	{
		Console.SetOut(log);
		PlayerPrefs.DeleteAll();
		Scenes.demo = false;
	}

	protected void Start(bool returning = true)
	{
		PlayerPrefs.SetString("progress", PlayerPrefs.GetString("progress", "{\"tutorialCompleted\":" + (returning ? "true}" : "false}")));
		Engine.Start("MainLoader");
		Play(1);
	}

	protected static void Play(float seconds)
	{
		for (float time = 0; time < seconds; time += Time.deltaTime)
		{
			Engine.Frame();
		}
	}

	protected static void Key(KeyCode key)
	{
		Input.Press(key);
		Play(1);
	}

	protected static void Click(string name) => ExecuteEvents.Execute(GameObject.Find(name), new PointerEventData(null), ExecuteEvents.pointerClickHandler);
	protected static T Get<T>() => Context.firstContext.injectionBinder.GetInstance<T>();
	protected static string Text(string name) => GameObject.Find(name).GetComponent<Text>().text;
	protected static string Top() => WindowManager.GetTopWindow()?.name;
	protected static MapModel map => Get<GameplayModel>().mapModel;
	protected static int Value(int x, int y) => map.PeekTile(new Point2D(x, y)).value;

	// Clears the board and places the tiles given as (x, y, value).
	protected static void Board(params (int x, int y, int value)[] tiles)
	{
		map.GetTiles().ForEach(tile => map.SetTile(tile.position, null));
		GameplayModel model = Get<GameplayModel>();
		foreach (var t in tiles)
		{
			model.OnTileSpawned(TileFactory.CreateTile(map.GetTiles().Count, TileType.Standard, new Point2D(t.x, t.y), map, model.tileEventQueue, new Point2D(t.value, 0), model.parameters));
		}
	}

	// A full board but for (3,3), with no equal neighbours: up or right ends the game.
	protected static void AlmostOver() => Board(Enumerable.Range(0, 15).Select(i => (i % 4, i / 4, 3 + (i % 4 + 2 * (i / 4)) % 3)).ToArray());
}
