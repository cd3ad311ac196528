// Stand-in for the XAML behaviours library: triggers attached to an element.
using System.Windows;

namespace GarveNix.Microsoft.Xaml.Behaviors;

public static class Interaction
{
    private static readonly DependencyProperty TriggersProperty =
        DependencyProperty.RegisterAttached("ShadowTriggers", typeof(TriggerCollection), typeof(Interaction));

    /// <summary>The element's triggers; each one added attaches to the element.</summary>
    public static TriggerCollection GetTriggers(DependencyObject element)
    {
        if (element.GetValue(TriggersProperty) is not TriggerCollection triggers)
        {
            triggers = new TriggerCollection(element);
            element.SetValue(TriggersProperty, triggers);
        }
        return triggers;
    }
}
