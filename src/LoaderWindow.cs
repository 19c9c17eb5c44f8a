/*
 * Closes itself hideAfter seconds after Start, or sooner when the application loses focus and
 * hideOnFocusLost is set.
 */
using BI.Windows;

public class LoaderWindow : Window
{
    public float hideAfter = 3;
    public bool hideOnFocusLost = true;
    protected override void Start()
    {
        Invoke(nameof(Hide), hideAfter);
        base.Start();
    }

    void OnApplicationFocus(bool focus)
    {
        if (hideOnFocusLost && !focus)
        {
            Hide();
        }   
    }
}
