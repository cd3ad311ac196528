/*
 * Revit add-in entry point. Startup restores the culture, returns Failed if the package check
 * fails, then sets the localization language and builds the menu through CreateMenu. Shutdown does
 * nothing.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.UI;
using GarveNix.Revit.RAS.Menu;
using Ac.Mui.Utils;
using GarveNix.Utilities.AppDomainUtils;
using Ac.Mui;


namespace GarveNix.Revit.RAS.Applications
{
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    public class StartUp : IExternalApplication
    {
        public Result OnStartup(UIControlledApplication application)
        {
            Culture.ResetCurrentCultureToOriginal();

            // A failed check returns before the language and menu steps, so no menu is created.
            if (!CheckCurrentPackageAndSoftware.Check())
            {
                return Result.Failed;
            }

            Localization.Language = ConfigAppDomain.GetDesiredLanguage("en");

            CreateMenu.InitializedFromRevitStartUp = true;
            CreateMenu.Create(application);

            return Result.Succeeded;
        }

        public Result OnShutdown(UIControlledApplication application)
        {
           

            return Result.Succeeded;
        }
    }
}
