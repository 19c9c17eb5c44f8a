/*
 * Keeps the base priority only while its window is the top window in WindowManager.
 */
using UnityEngine;
using BI.Windows;

public class WindowNativeButtonController : NativeButtonController
{
    [SerializeField]
    Window window;

    public override int GetPriority()
    {
        if (WindowManager.GetTopWindow() == null || WindowManager.GetTopWindow() != window)
        {
            // Returns -1 when no window is open or a different window is on top.
            return -1;
        }
        else
            return base.GetPriority();
    }
}
