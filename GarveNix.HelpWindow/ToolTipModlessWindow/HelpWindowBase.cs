using System;
using System.Windows;

namespace GarveNix.HelpWindow.ToolTipModlessWindow;

/// <summary>
/// A window whose owned help windows stay beside its right edge while it moves or is resized.
/// </summary>
public class HelpWindowBase : Window
{
    protected void TreeConfigMainWindow_OnLocationChanged(object sender, EventArgs e)
    {
        PlaceHelpWindows();
    }

    protected void TreeConfigMainWindow_OnSizeChanged(object sender, SizeChangedEventArgs e)
    {
        PlaceHelpWindows();
    }

    private void PlaceHelpWindows()
    {
        foreach (Window helpWindow in OwnedWindows)
        {
            helpWindow.Left = Left + ActualWidth;
            helpWindow.Top = Top;
        }
    }
}
