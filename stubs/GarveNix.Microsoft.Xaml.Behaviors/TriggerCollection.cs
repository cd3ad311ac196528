// Stand-in for the XAML behaviours library: the triggers of one element.
using System.Collections.ObjectModel;
using System.Windows;

namespace GarveNix.Microsoft.Xaml.Behaviors;

public class TriggerCollection : Collection<EventTrigger>
{
    private readonly DependencyObject _element;

    internal TriggerCollection(DependencyObject element)
    {
        _element = element;
    }

    protected override void InsertItem(int index, EventTrigger item)
    {
        base.InsertItem(index, item);
        item.Attach(_element);
    }
}
