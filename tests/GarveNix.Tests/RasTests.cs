using System.Globalization;
using System.Linq;
using System.Threading;
using Ac.AppApi.v3_0_2.Controllers;
using Ac.AppApi.v3_0_2.Models.Menu;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.UI;
using GarveNix.Revit.RAS.Applications;
using GarveNix.Revit.RAS.Menu;
using Xunit;

namespace GarveNix.Tests;

public class RasTests
{
    private static readonly string[] SpaceClasses =
    {
        "CommandSpacePlacementConfiguration", "CommandAutomaticalyPlaceSpace", "CommandPlaceSpaceBySelectedRoom", "CommandPlaceSapce",
        "CommandDivideSpace", "CommandMatchPropertiesSpace", "commandModifyElementsSpace", "CommandCopyElementSpace"
    };

    private static readonly string[] AirflowClasses = { "CommandCalculateSpecifiedSupplyAirflow", "CommandCalculateSpecifiedExhaustAirflow" };

    private static DocableMenu MenuFor(ProductType product, string culture = "en-US")
    {
        var original = Thread.CurrentThread.CurrentCulture;
        try
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo(culture);
            CultureInfo.CurrentCulture.ClearCachedData();
            return new DocableAppLauncher().CreateDocableAplicationMenus(new UIApplication(new Application(product)));
        }
        finally
        {
            Thread.CurrentThread.CurrentCulture = original;
            CultureInfo.CurrentCulture.ClearCachedData();
        }
    }

    private static string[] Classes(DocableMenuGroup group) =>
        group.MenuItems.Select(item => item.ClassName.Substring("GarveNix.Revit.RAS.Commands.".Length)).ToArray();

    [Fact]
    public void StartHandsTheMenuCreatorToThePlatform()
    {
        Assert.Equal(Result.Succeeded, new StartUp().OnStartup(new UIControlledApplication()));

        Assert.IsType<DocableAppLauncher>(DocableMenuController.MenuCreators.Last());
    }

    [Fact]
    public void ArchitectureGetsEveryGroupWithItsCommands()
    {
        var menu = MenuFor(ProductType.Architecture);

        Assert.Equal(new[] { "Configuration", "Room Manager", "Area Manager", "Space Manager", "Help" }, menu.MenuGroups.Select(group => group.Definition.Text));
        Assert.Equal(new[] { "CommandDataLoadConfiguration" }, Classes(menu.MenuGroups[0]));
        Assert.Equal(new[]
        {
            "CommandRoomPlacementConfiguration", "CommandPlaceRooms", "CommandMatchPropertiesRoom", "commandModifyElementsRoom",
            "CommandCopyElementRoom", "CommandConfigForWindowsFloorsDoors", "CommandUpdateArea", "CommandUpdateFloorElevations"
        }, Classes(menu.MenuGroups[1]));
        Assert.Equal(new[] { "commandConfiguration", "commandCreateBoundariesAndAreas", "commandModifyElementsAreas" }, Classes(menu.MenuGroups[2]));
        Assert.Equal(SpaceClasses, Classes(menu.MenuGroups[3]));
        Assert.Equal(new[] { "commandEHelp", "commandAbout" }, Classes(menu.MenuGroups[4]));

        var items = menu.MenuGroups.SelectMany(group => group.MenuItems).ToList();
        Assert.All(items, item => Assert.Equal(item.Name, item.ClassName));
        Assert.All(items, item => Assert.Equal(typeof(DocableAppLauncher).Assembly.Location, item.AssemblyPath));
        Assert.All(items, item => Assert.True(item.Enabled));
        Assert.Equal("Modify Area Elements", menu.MenuGroups[2].MenuItems[2].Text);
        Assert.Equal(16, menu.MenuGroups[4].MenuItems[1].Image.Width);
    }

    [Fact]
    public void AirflowItemsComeLastInSpainOnly()
    {
        Assert.Equal(SpaceClasses.Concat(AirflowClasses), Classes(MenuFor(ProductType.Architecture, "es-ES").MenuGroups[3]));
        Assert.Equal(SpaceClasses, Classes(MenuFor(ProductType.MEP, "fr-FR").MenuGroups[3]));
    }

    [Fact]
    public void PlainRevitGetsOnlyHelp()
    {
        var group = Assert.Single(MenuFor(ProductType.Revit).MenuGroups);

        Assert.Equal("Help", group.Definition.Text);
        Assert.Equal(new[] { "commandEHelp", "commandAbout" }, Classes(group));
    }

    [Fact]
    public void StructureDisablesTheSpaceItemsAndHidesPlacingRoomsBySpace()
    {
        CreateMenu.HidePlaceRoomBySpace = false;

        var spaces = MenuFor(ProductType.Structure, "es-ES").MenuGroups[3].MenuItems;

        Assert.True(CreateMenu.HidePlaceRoomBySpace);
        var enabled = new[] { "CommandMatchPropertiesSpace", "commandModifyElementsSpace", "CommandCopyElementSpace" };
        Assert.All(spaces, item => Assert.Equal(enabled.Any(item.ClassName.EndsWith), item.Enabled));
    }
}
