/*
 * Hosts a MainContext through BIContextView, adding no members of its own.
 */
using UnityEngine;
using BI.Strange;

public class MainContextView : BIContextView<MainContext>
{
}
