// Stand-in for Revit's UIDocument (Autodesk.Revit.UI).
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI;

public class UIDocument
{
    public UIDocument(Document document)
    {
        Document = document;
    }

    public Document Document { get; }

    public UIApplication Application => new(Document.Application) { ActiveUIDocument = this };
}
