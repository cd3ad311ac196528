// Stand-in for Revit's Document (Autodesk.Revit.DB): holds its elements in memory.
using System.Collections.Generic;

namespace Autodesk.Revit.DB;

public class Document
{
    internal readonly Dictionary<ElementId, Element> Elements = new();

    public Document(ApplicationServices.Application application)
    {
        Application = application;
    }

    public ApplicationServices.Application Application { get; }

    /// <summary>The element with that id, or null where the document has none.</summary>
    public Element GetElement(ElementId id) => Elements.TryGetValue(id, out var element) ? element : null;

    internal ElementId Add(Element element)
    {
        var id = new ElementId(Elements.Count + 1);
        Elements.Add(id, element);
        return id;
    }
}
