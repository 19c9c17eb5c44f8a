/*
 * Declares a ButtonView subtype that adds no members of its own.
 */
using UnityEngine;

public class ShowLeaderboardsButtonView : ButtonView
{
}
