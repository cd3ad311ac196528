// Does the host's part for the two add-ins, as Revit and the menu platform would:
//   RevitHostExample <manifest.addin> [--product <edition>] [--click "<button text>"]
//   RevitHostExample layout <supports file>
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Ac.AppApi.v3_0_2.Controllers;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using GarveNix.Revit.SmartFloors.Common;
using GarveNix.Revit.SmartFloors.Functions;

CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
if (args.Length == 2 && args[0] == "layout")
    return Layout(args[1]);
if (args.Length == 0 || args.Length % 2 == 0)
{
    Console.Error.WriteLine("usage: RevitHostExample <manifest.addin> [--product <edition>] [--click \"<button text>\"]\n       RevitHostExample layout <supports file>");
    return 2;
}
var options = Enumerable.Range(0, args.Length / 2).ToDictionary(i => args[1 + 2 * i], i => args[2 + 2 * i]);
var product = (ProductType)Enum.Parse(typeof(ProductType), options.TryGetValue("--product", out var edition) ? edition : "Architecture");
return Start(args[0], product, options.TryGetValue("--click", out var click) ? click : null);

static string Text(XYZ point) => $"({point.X:F3}, {point.Y:F3}, {point.Z:F3})";

static UIApplication OpenProject(ProductType product)
{
    var application = new Application(product);
    return new UIApplication(application) { ActiveUIDocument = new UIDocument(new Document(application)) };
}

// Loads each application the manifest names, starts it, and prints the ribbon and dockable menus it made.
static int Start(string manifestPath, ProductType product, string click)
{
    var controlled = new UIControlledApplication();
    foreach (var addIn in XDocument.Load(manifestPath).Root.Elements("AddIn").Where(a => (string)a.Attribute("Type") == "Application"))
    {
        var assembly = Assembly.LoadFrom(Path.Combine(Path.GetDirectoryName(Path.GetFullPath(manifestPath)), (string)addIn.Element("Assembly")));
        var application = (IExternalApplication)assembly.CreateInstance((string)addIn.Element("FullClassName"), false);
        Console.WriteLine($"{addIn.Element("FullClassName").Value}.OnStartup: {application.OnStartup(controlled)}");
    }
    var uiApp = OpenProject(product);
    var buttons = new List<PushButton>();
    foreach (var tab in controlled.RibbonTabNames)
    {
        Console.WriteLine($"Tab: {tab}");
        foreach (var panel in controlled.GetRibbonPanels(tab))
        {
            Console.WriteLine($"  Panel: {panel.Name}");
            foreach (PushButton button in panel.GetItems())
            {
                buttons.Add(button);
                Console.WriteLine($"    Button: {button.ItemText} -> {button.ClassName}");
            }
        }
    }
    foreach (var creator in DocableMenuController.MenuCreators)
    {
        Console.WriteLine($"Dockable menu of {creator.GetType().FullName} for {product}:");
        foreach (var group in creator.CreateDocableAplicationMenus(uiApp).MenuGroups)
        {
            Console.WriteLine($"  {group.Definition.Text}");
            foreach (var item in group.MenuItems)
                Console.WriteLine($"    {item.Text} -> {item.ClassName}{(item.Enabled ? "" : " (disabled)")}");
        }
    }
    if (click == null)
        return 0;
    var clicked = buttons.FirstOrDefault(b => b.ItemText == click);
    if (clicked == null)
    {
        Console.Error.WriteLine($"No button reads \"{click}\".");
        return 1;
    }
    var command = (IExternalCommand)Assembly.LoadFrom(clicked.AssemblyName).CreateInstance(clicked.ClassName, false);
    var message = "";
    Console.WriteLine($"{clicked.ItemText}: {command.Execute(new ExternalCommandData { Application = uiApp }, ref message, new ElementSet())}");
    return 0;
}

// Reads the supports and the panel line, and prints what the two layout calculations give.
static int Layout(string supportsPath)
{
    var uiApp = OpenProject(ProductType.Structure);
    var document = uiApp.ActiveUIDocument.Document;
    var lines = File.ReadLines(supportsPath).Select(l => l.Trim()).Where(l => l.Length > 0 && !l.StartsWith("#"))
        .Select(l => l.Split((char[])null, StringSplitOptions.RemoveEmptyEntries)).ToList();
    var supports = lines.Take(4).Select(fields => Support(document, fields)).ToList();
    var panel = lines[4];
    var level = new Level(document, 0);
    var information = new InsertionSupportInformation
    {
        baseSupport = supports[0].element,
        endSupport = supports[1].element,
        layoutBeginingSupport = supports[2].element,
        layoutEndSupport = supports[3].element,
        level = level,
        baseImposition = supports[0].offset,
        endImposition = supports[1].offset,
        layoutBeginingImposition = supports[2].offset,
        layoutEndImposition = supports[3].offset,
        panelWidth = double.Parse(panel[0]),
        precastFloorType = new FloorType(document, "Precast"),
        castInPlaceFloorType = new FloorType(document, "Cast in place")
    };

    var distribution = new LayoutDistributionCalculations();
    if (distribution.CalculateDistributionForWall(uiApp, panel[2], int.Parse(panel[1]), information, false, false, false))
    {
        Console.WriteLine($"Distribution: {distribution.GetNumberOfFloorsToInsert} panels of at most {distribution.GetMaxNumberOfFloorsToInsert}, gap {distribution.GetHole:F3}, length {distribution.GetLength:F3}");
        foreach (var points in distribution.GetMidleLineLayoutPoints)
            Console.WriteLine($"  {points.floorType.Name}: {Text(points.startPoint)} - {Text(points.endPoint)}");
    }
    else
        Console.WriteLine("Distribution: not calculated");

    long? Id(int index) => supports[index].element.Id.Value;
    var smartFloor = new SmartFloor
    {
        originalSupports = { originalBaseSupportId = Id(0), originalEndSupportId = Id(1), originalLayoutBeginingId = Id(2), originalLayoutEndId = Id(3) },
        baseSupport = new BaseSupport { baseSupportId = Id(0), baseSupportOffset = supports[0].offset },
        endSupport = new EndSupport { endSupportId = Id(1), endSupportOffset = supports[1].offset },
        layoutBeginingSupport = new LayoutBeginingSupport { layoutBeginingId = Id(2), layoutBeginingOffset = supports[2].offset },
        layoutEndSupport = new LayoutEndSupport { layoutEndId = Id(3), layoutEndOffset = supports[3].offset }
    };
    var floor = LayoutDirectionCalculator.CalculateLayoutDirection(smartFloor, new Floor(document, level), uiApp);
    if (floor == null)
    {
        Console.WriteLine("Direction: not calculated");
        return 1;
    }
    Console.WriteLine("Direction:");
    foreach (var (name, side) in new[] { ("base", floor.bas), ("end", floor.end), ("direction", floor.direction), ("field", floor.field) })
        Console.WriteLine($"  {name}: {Text(side.GetEndPoint(0))} - {Text(side.GetEndPoint(1))}");
    Console.WriteLine($"  layout direction {Text(floor.layoutDirection)}, base-field angle {floor.baseFieldAngle:F3}, end-field angle {floor.endFieldAngle:F3}");
    return 0;
}

// One support line: kind (wall, grid, plane or beam), x1 y1 x2 y2 in feet, width and offset in feet.
static (Element element, double offset) Support(Document document, string[] fields)
{
    var numbers = fields.Skip(1).Select(double.Parse).ToArray();
    var start = new XYZ(numbers[0], numbers[1], 0);
    var end = new XYZ(numbers[2], numbers[3], 0);
    var line = Line.CreateBound(start, end);
    Element element;
    switch (fields[0])
    {
        case "wall":
            element = new Wall(document, line);
            element.get_Parameter(BuiltInParameter.WALL_ATTR_WIDTH_PARAM).Set(numbers[4]);
            break;
        case "beam":
            var section = new FamilySymbol(document, BuiltInCategory.OST_StructuralFraming);
            section.get_Parameter(BuiltInParameter.STRUCTURAL_SECTION_COMMON_WIDTH).Set(numbers[4]);
            element = new FamilyInstance(document, section, line);
            break;
        case "grid":
            element = new Grid(document, line);
            break;
        case "plane":
            element = new ReferencePlane(document, end, start);
            break;
        default:
            throw new FormatException($"Unknown support kind {fields[0]}: wall, grid, plane or beam.");
    }
    return (element, numbers[5]);
}
