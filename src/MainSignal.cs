/*
 * Declares two argument-less Signal types, one per player save event.
 */
using UnityEngine;
using strange.extensions.signal.impl;

public class InitializePlayerSaveSignal : Signal
{
}
public class OnPlayerSaveChangeSignal : Signal
{
}
