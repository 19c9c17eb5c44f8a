/*
 * Signal whose payload is a single integer value.
 */
using strange.extensions.signal.impl;

public class TutorialMoveSignal : Signal<int>
{
}
