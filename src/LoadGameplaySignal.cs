/*
 * Parameterless signal that the autoplay mediator dispatches one second after game over.
 */
using strange.extensions.signal.impl;

public class LoadGameplaySignal : Signal
{
}
