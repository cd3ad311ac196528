using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace GarveNix.Revit.SmartFloors.Common
{
    /// <summary>
    /// The contour points of one floor.
    /// </summary>
    public class PointCollection
    {
        public List<XYZ> points = new List<XYZ>();
    }
}
