// Stand-in for Revit's UIControlledApplication (Autodesk.Revit.UI): the ribbon an add-in builds at start-up.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.UI;

public class UIControlledApplication
{
    private readonly Dictionary<string, List<RibbonPanel>> _tabs = new();

    /// <summary>The tabs in the order they were made; the host reads them.</summary>
    public IReadOnlyList<string> RibbonTabNames => _tabs.Keys.ToList();

    public void CreateRibbonTab(string tabName)
    {
        if (_tabs.ContainsKey(tabName))
            throw new ArgumentException("A tab named " + tabName + " already exists.");
        _tabs.Add(tabName, new List<RibbonPanel>());
    }

    public RibbonPanel CreateRibbonPanel(string tabName, string panelName)
    {
        if (!_tabs.TryGetValue(tabName, out var panels))
            throw new ArgumentException("There is no tab named " + tabName + ".");
        var panel = new RibbonPanel(panelName);
        panels.Add(panel);
        return panel;
    }

    public List<RibbonPanel> GetRibbonPanels(string tabName) => _tabs[tabName].ToList();
}
