using Autodesk.Revit.DB;

namespace GarveNix.ElementUtils;

public static class LevelUtils
{
    /// <summary>
    /// The level the element stands on.
    /// </summary>
    public static Level Level(Element element) => (Level)element.Document.GetElement(element.LevelId);
}
