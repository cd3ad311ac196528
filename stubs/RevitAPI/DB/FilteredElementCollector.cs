// Stand-in for Revit's FilteredElementCollector (Autodesk.Revit.DB): collects a document's elements by class.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB;

public class FilteredElementCollector
{
    private IEnumerable<Element> _elements;

    public FilteredElementCollector(Document document)
    {
        _elements = document.Elements.Values;
    }

    public FilteredElementCollector OfClass(Type type)
    {
        _elements = _elements.Where(type.IsInstanceOfType);
        return this;
    }

    public IList<Element> ToElements() => _elements.ToList();
}
