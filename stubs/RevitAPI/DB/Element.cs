// Stand-in for Revit's Element (Autodesk.Revit.DB): an element of a stand-in document and the values the suite reads.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.DB;

public class Element
{
    private readonly Dictionary<BuiltInParameter, Parameter> _parameters = new();

    /// <summary>Adds the element to the document, which gives it its Id.</summary>
    public Element(Document document, BuiltInCategory category)
    {
        Document = document;
        Category = new Category(category);
        UniqueId = Guid.NewGuid().ToString();
        Id = document.Add(this);
    }

    public Document Document { get; }
    public ElementId Id { get; }
    public string UniqueId { get; }
    public string Name { get; set; }
    public Category Category { get; }
    public Location Location { get; protected set; }
    public ElementId LevelId { get; set; }

    /// <summary>The element's value of the parameter; one never set reads 0.</summary>
    public Parameter get_Parameter(BuiltInParameter parameterId)
    {
        if (!_parameters.TryGetValue(parameterId, out var parameter))
            _parameters[parameterId] = parameter = new Parameter();
        return parameter;
    }
}
