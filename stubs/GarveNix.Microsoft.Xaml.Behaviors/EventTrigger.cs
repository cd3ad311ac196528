// Stand-in for the XAML behaviours library: invokes its actions each time the element raises the named event.
using System;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Windows;
using System.Windows.Markup;

namespace GarveNix.Microsoft.Xaml.Behaviors;

[ContentProperty(nameof(Actions))]
public class EventTrigger
{
    public string EventName { get; set; }

    public Collection<TriggerAction> Actions { get; } = new();

    internal void Attach(DependencyObject element)
    {
        var eventInfo = element.GetType().GetEvent(EventName);
        var handler = GetType().GetMethod(nameof(OnEvent), BindingFlags.Instance | BindingFlags.NonPublic);
        eventInfo.AddEventHandler(element, Delegate.CreateDelegate(eventInfo.EventHandlerType, this, handler));
    }

    private void OnEvent(object sender, EventArgs e)
    {
        foreach (var action in Actions)
            action.Invoke(e);
    }
}
