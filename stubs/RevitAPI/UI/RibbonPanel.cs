// Stand-in for Revit's RibbonPanel (Autodesk.Revit.UI).
using System.Collections.Generic;

namespace Autodesk.Revit.UI;

public class RibbonPanel
{
    private readonly List<RibbonItem> _items = new();

    internal RibbonPanel(string name)
    {
        Name = name;
    }

    public string Name { get; }

    public RibbonItem AddItem(PushButtonData itemData)
    {
        var button = new PushButton(itemData);
        _items.Add(button);
        return button;
    }

    public IList<RibbonItem> GetItems() => _items.ToArray();
}
