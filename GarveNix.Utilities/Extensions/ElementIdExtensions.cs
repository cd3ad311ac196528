using Autodesk.Revit.DB;

namespace GarveNix.Utilities.Extensions;

public static class ElementIdExtensions
{
    /// <summary>
    /// The id's number, the same whether the API stores it as int or long.
    /// </summary>
    public static long IntOrLong(this ElementId id) => id.Value;

    /// <summary>
    /// The element id of a stored id; null where no id was stored.
    /// </summary>
    public static ElementId Create(this long? storedId) => storedId == null ? null : new ElementId(storedId.Value);
}
