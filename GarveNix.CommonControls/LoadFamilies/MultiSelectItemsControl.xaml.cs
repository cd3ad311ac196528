using System.Windows.Controls;

namespace GarveNix.CommonControls.LoadFamilies;

/// <summary>
/// Interaction logic for MultiSelectItemsControl.xaml
/// </summary>
public partial class MultiSelectItemsControl : UserControl
{
    public MultiSelectItemsControl()
    {
        // dgProvidedLibraries is null until this call creates it.
        InitializeComponent();
    }
}
