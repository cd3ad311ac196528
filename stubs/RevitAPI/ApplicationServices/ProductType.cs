// Stand-in for Revit's ProductType (Autodesk.Revit.ApplicationServices): the product editions.
namespace Autodesk.Revit.ApplicationServices;

public enum ProductType
{
    Revit,
    Architecture,
    Structure,
    MEP
}
