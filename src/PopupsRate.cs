using BI.Windows;
using UnityEngine;

/// <summary>
/// Empty marker types let the rate popup tell its buttons apart by type.
/// </summary>
public class Give5Button : ButtonView
{
}

public class NeverButton : ButtonView
{
}

public class NotNowButton : ButtonView
{
}
