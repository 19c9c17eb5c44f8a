/*
 * Signal carrying MapChangeData; the score, combo, power and autoplay mediators listen to it.
 */
using strange.extensions.signal.impl;

public class OnMapChangedSignal : Signal<MapChangeData>
{
}
