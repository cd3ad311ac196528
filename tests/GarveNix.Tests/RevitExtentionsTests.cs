using System.Collections.Generic;
using System.Linq;
using Ac.Mui;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using GarveNix.Revit.Extentions.Calculate.Heating;
using GarveNix.Revit.Extentions.Common.Controls;
using Xunit;

namespace GarveNix.Tests;

public class RevitExtentionsTests
{
    [Fact]
    public void RadiatorSymbolInfoNamesItsSymbolPowerAndLength()
    {
        var symbol = new FamilySymbol(new Document(new Application(ProductType.MEP)), BuiltInCategory.OST_Floors);

        Assert.Equal("symbolId=" + symbol.Id + ";Power=1500;Length=2", new RadiatorSymbolInfo(symbol, 1500, 2).ToString());
    }

    [Fact]
    public void GroupFieldsAreTranslatedOutsideEnglishOnly()
    {
        try
        {
            Assert.Equal("Identity Data", ListViewFieldsTranslation.TranslateGroupField("Identity Data"));
            Localization.Language = "es";
            Assert.Equal("Identity Data.", ListViewFieldsTranslation.TranslateGroupField("Identity Data"));
            Assert.Equal("Other.", ListViewFieldsTranslation.TranslateGroupField("Other"));
            Assert.Equal("Graphics.", ListViewFieldsTranslation.TranslateGroupField("Graphics"));
            Assert.Equal("Dimensions", ListViewFieldsTranslation.TranslateGroupField("Dimensions"));
        }
        finally
        {
            Localization.Language = "en";
        }
    }

    [Fact]
    public void FieldsSortBackToTheirDefaultOrder()
    {
        var fields = new List<ListViewFieldsOrderListClass>
        {
            new(null, 0, 2, true),
            new(null, 1, 0, false),
            new(null, 2, 1, true)
        };

        fields.Sort(new ListViewItemSorterForDefaultIndexes());

        Assert.Equal(new[] { 1, 2, 0 }, fields.Select(field => field.currentIndex));
    }
}
