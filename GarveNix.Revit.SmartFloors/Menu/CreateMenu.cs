using System.Reflection;
using Ac.Mui;
using Autodesk.Revit.UI;
using GarveNix.Revit.SmartFloors.ExternalCommands;

namespace GarveNix.Revit.SmartFloors.Menu
{
    public static class CreateMenu
    {
        public static bool InitializedFromRevitStartUp;

        /// <summary>
        /// Builds the SmartFloors ribbon tab and panel with its buttons.
        /// </summary>
        public static void Create(UIControlledApplication application)
        {
            string tabName = Localization.GetString("tabSmartFloors", "SmartFloors");
            application.CreateRibbonTab(tabName);
            RibbonPanel panel = application.CreateRibbonPanel(tabName, Localization.GetString("panelSmartFloors", "SmartFloors"));

            // Module Ribbon Button No.3: Configure Void Spacing Data
            panel.AddItem(new PushButtonData(
                nameof(ExternalCommandVoidSpacingDataConfiguration),
                Localization.GetString("buttonConfigureVoidSpacingData", "Configure Void Spacing Data"),
                Assembly.GetExecutingAssembly().Location,
                typeof(ExternalCommandVoidSpacingDataConfiguration).FullName));
        }
    }
}
