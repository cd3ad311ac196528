// Stand-in for Revit's Application (Autodesk.Revit.ApplicationServices): the running product edition.
namespace Autodesk.Revit.ApplicationServices;

public class Application
{
    public Application(ProductType product)
    {
        Product = product;
    }

    public ProductType Product { get; }

    public Creation.Application Create { get; } = new();
}
