/*
 * Loads the Menu scene when LoadMenuSignal fires.
 */
using strange.extensions.command.impl;
using VELREVEL.Scenes;

public class LoadMenuCommand : Command
{
	public override void Execute()
	{
		SceneController.LoadScene("Menu");
	}
}
