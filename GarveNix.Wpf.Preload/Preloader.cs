/*
 * Constructs and discards one object from each of several WPF libraries, so each library's
 * assembly loads and its constructor runs when Load is called rather than at first use.
 */
using GarveNix.Wpf.Common;
using GarveNix.Wpf.Controls;
using GarveNix.Wpf.Extensions;
using GarveNix.Wpf.Styles;
using Ac.WpfControls;
using GarveNix.TreeListViewControl.TreeListViewCustom;
using GarveNix.HelpWindow.ToolTipModlessWindow;
using GarveNix.Microsoft.Xaml.Behaviors.Media;

namespace GarveNix.Wpf.Preload;

public static class Preloader
{
    public static void Load()
    {
        // Both classes are named WpfStylesPreload, so full namespaces keep these two names from
        // being ambiguous under the imports above.
        new GarveNix.Wpf.Extensions.WpfStylesPreload();
        new GarveNix.Wpf.Styles.WpfStylesPreload();

        new GarveNix.Wpf.Controls.Preload();
        new GarveNix.Wpf.Common.Preload();

        new IntegerUpDown();

        new TextChangedBehavior();

        new HelpItem();

        new PlaySoundAction();
    }
}
