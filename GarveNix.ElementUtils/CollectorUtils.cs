using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace GarveNix.ElementUtils;

public static class CollectorUtils
{
    /// <summary>
    /// The document's element with that id, or null where it has none.
    /// </summary>
    public static Element GetElement(Document doc, ElementId id) => doc.GetElement(id);

    /// <summary>
    /// The document's elements of the class, its subclasses included.
    /// </summary>
    public static List<Element> GetElementsOfCategoryClass(Document doc, Type type) =>
        new FilteredElementCollector(doc).OfClass(type).ToElements().ToList();
}
