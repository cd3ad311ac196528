using System;
using System.Windows.Forms;
using Autodesk.Revit.ApplicationServices;
using Application = Autodesk.Revit.ApplicationServices.Application;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using GarveNix.Revit.SmartFloors.Applications;
using Xunit;

namespace GarveNix.Tests;

public class SmartFloorsStartTests
{
    [Fact]
    public void StartBuildsTheRibbonWhoseButtonRunsItsCommand()
    {
        var application = new UIControlledApplication();

        Assert.Equal(Result.Succeeded, new StartUp().OnStartup(application));

        var panel = Assert.Single(application.GetRibbonPanels(Assert.Single(application.RibbonTabNames)));
        var button = (PushButton)Assert.Single(panel.GetItems());
        Assert.Equal("Configure Void Spacing Data", button.ItemText);
        var command = (IExternalCommand)Activator.CreateInstance(typeof(StartUp).Assembly.GetType(button.ClassName));
        Assert.Equal(Result.Succeeded, Execute(command, form => form.AcceptButton.PerformClick()));
    }

    [Fact]
    public void VoidSpacingDataSucceedsOnOkAndFailsOnCancel()
    {
        var command = new Revit.SmartFloors.ExternalCommands.ExternalCommandVoidSpacingDataConfiguration();

        Assert.Equal(Result.Succeeded, Execute(command, form => form.AcceptButton.PerformClick()));
        Assert.Equal(Result.Failed, Execute(command, form => form.CancelButton.PerformClick()));
    }

    private static Result Execute(IExternalCommand command, Action<Form> answer)
    {
        var data = new ExternalCommandData { Application = new UIApplication(new Application(ProductType.Architecture)) };
        var message = "";
        var result = Result.Cancelled;
        Assert.Equal(1, Dialogs.Answer(() => result = command.Execute(data, ref message, new ElementSet()), answer));
        return result;
    }
}
