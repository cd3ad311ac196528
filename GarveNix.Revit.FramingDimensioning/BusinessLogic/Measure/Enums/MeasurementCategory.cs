namespace GarveNix.Revit.FramingDimensioning.BusinessLogic.Measure.Enums;

public enum MeasurementCategory
{
    Horizontal,
    Sloped
}
