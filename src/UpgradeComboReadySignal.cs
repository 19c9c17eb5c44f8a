/*
 * Parameterless signal type with no members of its own.
 */
using strange.extensions.signal.impl;
using UnityEngine;

public class UpgradeComboReadySignal : Signal { }
