/*
 * Writes progress to storage each time OnPlayerSaveChangeSignal fires.
 */
using strange.extensions.command.impl;

public class SaveProgressCommand : Command
{
	// Injections.

	[Inject] public IProgressSave progressSave { get; set; }

	// Methods.

	public override void Execute()
	{
		progressSave.Save();
	}
}
