using System.ComponentModel;

namespace GarveNix.CommonControls.LoadFamilies;

/// <summary>
/// Holds one item with two mutually exclusive choices: load locally or load from the web.
/// </summary>
public class SelectItemModel<T> : INotifyPropertyChanged
{
    public SelectItemModel()
    {

    }

    private T _item;
    private bool _isSelectedLoad;
    private bool _isSelectedWebLoad;

    public bool IsSelectedLoad
    {
        get => _isSelectedLoad;
        set
        {
            // Setting one flag true clears the other. Setting it false leaves the other flag
            // unchanged, so both can be false.
            if (value)
            {
                _isSelectedLoad = value;
                _isSelectedWebLoad = false;
            }
            else
            {
                _isSelectedLoad = value;
            }
            // Both names are raised because either setter can change both flags.
            OnPropertyChanged(nameof(IsSelectedLoad));
            OnPropertyChanged(nameof(IsSelectedWebLoad));
        }
    }
    public bool IsSelectedWebLoad
    {
        get => _isSelectedWebLoad;
        set
        {
            if (value)
            {
                _isSelectedLoad = false;
                _isSelectedWebLoad = value;
            }
            else
            {
                _isSelectedWebLoad = value;
            }
            OnPropertyChanged(nameof(IsSelectedLoad));
            OnPropertyChanged(nameof(IsSelectedWebLoad));
        }
    }
    /// <summary>
    /// The setter raises no change notification, so replacing Item after binding does not refresh
    /// the display.
    /// </summary>
    public T Item
    {
        get => _item;
        set => _item = value;
    }
    /// <summary>
    /// The web flag is assigned last, so it wins a conflict: (item, true, true) gives
    /// IsSelectedLoad false and IsSelectedWebLoad true.
    /// </summary>
    public SelectItemModel(T item, bool isSelectedLoad, bool isSelectedWebLoad)
    {
        IsSelectedLoad = isSelectedLoad;
        IsSelectedWebLoad = isSelectedWebLoad;
        Item = item;
    }




    public event PropertyChangedEventHandler? PropertyChanged;

    public void OnPropertyChanged(string name)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
    }
}
