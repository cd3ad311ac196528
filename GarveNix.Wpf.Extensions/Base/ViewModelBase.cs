using System;

namespace GarveNix.Wpf.Extensions.Base;

/// <summary>
/// The base of a window's view model: the window tells it when it has loaded and asks it before it
/// closes, and the view model closes the window through Close.
/// </summary>
public class ViewModelBase : BindableBase
{
    /// <summary>
    /// Raised by CloseView with the dialog result the window closes with.
    /// </summary>
    public event Action<bool>? Close;

    public virtual void ViewLoaded()
    {
    }

    /// <summary>
    /// True unless the model has something that keeps the window open.
    /// </summary>
    public virtual bool CanClose() => true;

    public void CloseView(bool result)
    {
        Close?.Invoke(result);
    }
}
