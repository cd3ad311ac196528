namespace GarveNix.TreeListViewControl.TreeListViewCustom;

/// <summary>
/// The tree list view's text changed behaviour; the preloader constructs it so that this library is
/// loaded before the screens open.
/// </summary>
public class TextChangedBehavior
{
}
