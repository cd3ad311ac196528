using Autodesk.Revit.DB;

namespace GarveNix.Revit.SmartFloors.Common
{
    /// <summary>
    /// The floor's four sides after the support offsets, its layout direction and its corner angles in
    /// degrees.
    /// </summary>
    public class FloorInformation
    {
        public Line bas;
        public Line end;
        public Line direction;
        public Line field;
        public XYZ layoutDirection;
        public double levelElevation;
        public double baseFieldAngle;
        public double endFieldAngle;
        public XYZ baseToSupportDir;
    }
}
