using System.Windows.Controls;

namespace GarveNix.BimTreeCore.UI.ParametersSelection
{
    /// <summary>
    /// The control that orders the selected items, laid out horizontally.
    /// </summary>
    public class OrderItemsControlHorizontalView : UserControl
    {
    }
}
