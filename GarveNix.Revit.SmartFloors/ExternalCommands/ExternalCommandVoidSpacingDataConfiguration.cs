/*
 * Shows a LoadSettingsForm as a modal dialog and reports Succeeded to Revit only when it closes
 * with OK. Execute just passes the UI application to the static method, which does the work.
 */
using System;

using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.Attributes;

using System.Windows.Forms;

using GarveNix.Revit.SmartFloors.Forms;

namespace GarveNix.Revit.SmartFloors.ExternalCommands
{
    /// <summary>
    /// With manual mode Revit opens no transaction for this command, and this code starts none
    /// either.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class ExternalCommandVoidSpacingDataConfiguration : IExternalCommand
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            return ConfigureVoidSpacingData(commandData.Application, ref message, elements);
        }

        #region --------------------------------Module Ribbon Button No.3: Configure Void Spacing Data
        public static Result ConfigureVoidSpacingData(UIApplication uiApp, ref string message, ElementSet elements)
        {
            try
            {
                // The using disposes the form after ShowDialog returns, whichever branch then
                // returns.
                using (LoadSettingsForm form = new LoadSettingsForm())
                if (form.ShowDialog() == DialogResult.OK)
                {
                    return  Result.Succeeded;
                }
                else
                {
                    // Cancel or any other non-OK dialog result is reported as Failed, not
                    // Cancelled.
                    return Result.Failed;
                }
            }
            catch (Exception)
            {
                // Any exception also yields Failed, and message is left unchanged.
                return Result.Failed;
            }
        }
        #endregion  Modul Ribbon Button No.3: Configure Void Spacing Data
    }
}
