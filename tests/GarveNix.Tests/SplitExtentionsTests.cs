using GarveNix.SplitExtentions.HelperClasses;
using Xunit;

namespace GarveNix.Tests;

public class SplitExtentionsTests
{
    [Fact]
    public void DescriptionWrapsTheDefaultWhereTheKeyHasNoText()
    {
        Assert.Equal("[Width]", new LocalizedAttributeSplitExtensions("labelWidth", "Width", "[", "]").Description);
        Assert.Equal("Width", new LocalizedAttributeSplitExtensions("labelWidth", "Width").Description);
    }
}
