/*
 * Holds a Revit dimension and an independent tag together as one mutable pair.
 */
using Autodesk.Revit.DB;

namespace GarveNix.Revit.FramingDimensioning.BusinessLogic.Measure.ElementMeasurers;

public class DimensionAndTag
{
    public Dimension Dimension { get; set; }
    public IndependentTag Tag { get; set; }

    /// <summary>
    /// Stores both arguments as given, with no null checks.
    /// </summary>
    public DimensionAndTag(Autodesk.Revit.DB.Dimension dimension, IndependentTag tag)
    {
        Dimension = dimension;
        Tag = tag;
    }
}
