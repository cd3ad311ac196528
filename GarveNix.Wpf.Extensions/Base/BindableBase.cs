using System.ComponentModel;

namespace GarveNix.Wpf.Extensions.Base;

/// <summary>
/// The base of the models that the WPF screens bind to.
/// </summary>
public class BindableBase : INotifyPropertyChanged
{
    public event PropertyChangedEventHandler? PropertyChanged;

    protected void OnPropertyChanged(string propertyName)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
