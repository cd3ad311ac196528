using System.Windows.Controls;

namespace GarveNix.BimTreeCore.UI.ParametersSelection
{
    /// <summary>
    /// The control that orders the selected items, laid out vertically.
    /// </summary>
    public class OrderItemsControlView : UserControl
    {
    }
}
