using System.Windows.Controls;

namespace GarveNix.CommonControls.UI.ItemsSelection;

/// <summary>
/// UserControl for SimpleMultiSelection that provides DataGrid selection functionality.
/// </summary>
public partial class SimpleMultiSelectionUserControl : UserControl
{
    /// <summary>
    /// Parameterless constructor
    /// </summary>
    public SimpleMultiSelectionUserControl()
    {
        // Loads the XAML and assigns AvailableItemsDataGrid, which stays null until this runs.
        InitializeComponent();
    }
}
