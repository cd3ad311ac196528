// Stand-in for Revit's ReferencePlane (Autodesk.Revit.DB): a plane seen as the line between its two ends.
namespace Autodesk.Revit.DB;

public class ReferencePlane : Element
{
    public ReferencePlane(Document document, XYZ bubbleEnd, XYZ freeEnd) : base(document, BuiltInCategory.OST_CLines)
    {
        BubbleEnd = bubbleEnd;
        FreeEnd = freeEnd;
    }

    public XYZ BubbleEnd { get; }
    public XYZ FreeEnd { get; }
}
