using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using GarveNix.BimCore.Services.ElementProviders;
using GarveNix.ElementExtentions.StorageClasses;
using Xunit;

namespace GarveNix.Tests;

public class ElementsTests
{
    private readonly Document _document = new(new Application(ProductType.Architecture));

    [Fact]
    public void ProviderGivesTheDocumentsElementsOfItsClass()
    {
        var level = new Level(_document, 0);
        var wall = new Wall(_document, Line.CreateBound(new XYZ(0, 0, 0), new XYZ(5, 0, 0)));
        new Grid(_document, Line.CreateBound(new XYZ(0, 0, 0), new XYZ(0, 5, 0)));

        Assert.Equal(new Element[] { wall }, new ElementsProviderOfType(typeof(Wall)).Provide(_document));
        Assert.Equal(new Element[] { level }, new ElementsProviderOfType(typeof(Level)).Provide(_document));
    }

    [Fact]
    public void InsertedElementsAreAddedAndDeletedByUniqueId()
    {
        var host = new Level(_document, 0);
        var first = new Level(_document, 1);
        var second = new Level(_document, 2);
        var data = new InsertedElementData { Items = null };

        var item = data.AddItem(host, first);
        data.AddItem(host, second);
        data.Delete(first);

        Assert.Same(host, item.RelatedElement);
        Assert.Same(second, Assert.Single(data.Items).InsertedElement);
        new InsertedElementData { Items = null }.Delete(first);
    }
}
