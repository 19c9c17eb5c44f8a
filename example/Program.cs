// The host's part: starts the first scene, then plays a second and prints after each typed command.
using System;
using System.Linq;
using BI.Windows;
using strange.extensions.context.impl;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

Scenes.demo = args.Contains("demo");
Engine.Start("MainLoader");
// A zero-second wait makes the first pass run only the sixty frames below and print the starting
// state before any input is read.
string line = "wait 0";
do
{
	// Split at the first space only: words.Last() is the rest of the line, or the command itself
	// when there is no argument.
	string[] words = line.Trim().Split(' ', 2);
	switch (words[0])
	{
		case "left":
		case "right":
		case "up":
		case "down":
			Input.Press(Enum.Parse<KeyCode>(words[0] + "Arrow", true));
			break;
		case "back":
			Input.Press(KeyCode.Escape);
			break;
		case "click":
			GameObject target = GameObject.Find(words.Last());
			Console.WriteLine(target == null ? "No object " + words.Last() : "Click " + target.name);
			if (target != null)
			{
				ExecuteEvents.Execute(target, new PointerEventData(EventSystem.current), ExecuteEvents.pointerClickHandler);
			}
			break;
		case "wait":
			// Runs frames until the summed Time.deltaTime reaches the given seconds; "wait 0" runs
			// none.
			for (float time = 0; time < float.Parse(words.Last()); time += Time.deltaTime)
			{
				Engine.Frame();
			}
			break;
		case "focus":
			Engine.Focus(words.Last() == "on");
			break;
		default:
			Console.WriteLine("Unknown command");
			// In a do-while, continue jumps to the condition, so no frames run and nothing prints
			// before the next line is read.
			continue;
	}
	for (int frame = 0; frame < 60; frame++)
	{
		Engine.Frame();
	}
	Console.WriteLine("== Scene: " + Engine.scene);
	if (Engine.scene == "Gameplay")
	{
		MapModel map = Context.firstContext.injectionBinder.GetInstance<GameplayModel>().mapModel;
		// Rows go from the top y down to 0, so +y, the up direction, prints first.
		for (int y = map.size.y - 1; y >= 0; y--)
		{
			Console.WriteLine(string.Join(" ", Enumerable.Range(0, map.size.x).Select(x => map.PeekTile(new Point2D(x, y))).Select(tile => tile == null ? "." : tile.type == TileType.Immovable ? "#" : tile.value.ToString())));
		}
	}
	foreach (Text text in UnityEngine.Object.FindObjectsOfType<Text>().Where(Visible))
	{
		Console.WriteLine(text.name + ": " + text.text);
	}
	Console.WriteLine("Top window: " + (WindowManager.GetTopWindow()?.name ?? "none"));
}
while ((line = Console.ReadLine()) != null);

// A text is hidden while a CanvasGroup above it is fully transparent.
static bool Visible(Text text)
{
	for (UnityEngine.Transform part = text.transform; part != null; part = part.parent)
	{
		// With no CanvasGroup the ?. gives null, which never equals 0, so only an alpha of exactly
		// 0 hides the text.
		if (part.GetComponent<CanvasGroup>()?.alpha == 0)
		{
			return false;
		}
	}
	return true;
}
