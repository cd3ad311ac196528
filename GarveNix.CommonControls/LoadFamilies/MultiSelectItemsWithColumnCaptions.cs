using GarveNix.Wpf.Extensions.Base;
using System.Collections.Generic;
using System.ComponentModel;

namespace GarveNix.CommonControls.LoadFamilies;

/// <summary>
/// The captions raise no change notification, so set them before binding.
/// </summary>
public class MultiSelectItemsWithColumnCaptions<T> : BindableBase
{
    public string SelectColumnCaption { get; set; }
    public string SelectWebColumnCaption { get; set; }
    public string DisplayColumnCaption { get; set; }
    private List<SelectItemModel<T>> _items = new List<SelectItemModel<T>>();

    public List<SelectItemModel<T>> Items
    {
        get => _items;
        set
        {
            // Only replacing the whole list notifies. Adding or removing entries in place does
            // not.
            _items = value;
            OnPropertyChanged(nameof(Items));
        }
    }
    public event PropertyChangedEventHandler? PropertyChanged;
}
