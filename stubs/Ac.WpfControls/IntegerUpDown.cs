// Stand-in for the Ac.WpfControls control library's IntegerUpDown: the suite only constructs it.
using System.Windows.Controls;

namespace Ac.WpfControls;

public class IntegerUpDown : Control
{
}
