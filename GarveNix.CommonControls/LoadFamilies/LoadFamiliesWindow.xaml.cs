using GarveNix.HelpWindow.ToolTipModlessWindow;
using GarveNix.Wpf.Preload;
using System.Windows.Controls;


namespace GarveNix.CommonControls.LoadFamilies;

/// <summary>
/// Interaction logic for LoadFamiliesWindow.xaml
/// </summary>
public partial class LoadFamiliesWindow : HelpWindowBase
{
    public LoadFamiliesWindow()
    {
        // Preloader.Load must stay before InitializeComponent so that it runs before the XAML is
        // parsed.
        Preloader.Load();
        InitializeComponent();
    }
}
