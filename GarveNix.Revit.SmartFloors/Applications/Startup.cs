/*
 * Revit add-in entry point that restores the original culture, stops startup if the package and
 * software check fails, picks the interface language with English as the fallback, and then builds
 * the add-in menu, while shutdown does nothing.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.UI;

namespace GarveNix.Revit.SmartFloors.Applications;

[Regeneration(RegenerationOption.Manual)]
[Transaction(TransactionMode.Manual)]
public class StartUp : IExternalApplication
{
    #region OnStartup(application)

    public Result OnStartup(UIControlledApplication application)
    {
        Ac.Mui.Utils.Culture.ResetCurrentCultureToOriginal();
        // A failed check returns before the language or menu is set up.
        if (!CheckCurrentPackageAndSoftware.Check())
            return Result.Failed;
        Ac.Mui.Localization.Language = GarveNix.Utilities.AppDomainUtils.ConfigAppDomain.GetDesiredLanguage("en");

        //just to be sure that has been intialized from the revit start (not from the Dev Addins)
        Menu.CreateMenu.InitializedFromRevitStartUp = true;
        Menu.CreateMenu.Create(application);

        return Result.Succeeded;
    }

    #endregion
    #region OnShutdown(application)

    public Result OnShutdown(UIControlledApplication application)
    {
        // No state is held, so nothing needs releasing.
        return Result.Succeeded;
    }

    #endregion
}
