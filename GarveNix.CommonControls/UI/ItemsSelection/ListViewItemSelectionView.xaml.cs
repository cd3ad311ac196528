/*
 * Code-behind for a WPF user control whose layout is defined in its XAML markup.
 */
using GarveNix.CommonControls.UI.ItemsSelection;

using System.Windows;
using System.Windows.Controls;

namespace GarveNix.CommonControls.UI.ItemsSelection
{
    public partial class ListViewItemSelectionView : UserControl
    {
        public ListViewItemSelectionView()
        {
            // Loads the markup; named elements stay null until this call runs.
            InitializeComponent();
        }
    }
}
