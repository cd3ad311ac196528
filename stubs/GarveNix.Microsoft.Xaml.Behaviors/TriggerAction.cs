// Stand-in for the XAML behaviours library: what a trigger does.
namespace GarveNix.Microsoft.Xaml.Behaviors;

public abstract class TriggerAction
{
    /// <summary>Does the action; the parameter is the event's arguments.</summary>
    protected internal abstract void Invoke(object parameter);
}
