// Stand-in for the Ac.AppApi menu platform: what an add-in hands on to have its dockable menu shown.
using Ac.AppApi.v3_0_2.Models.Menu;
using Autodesk.Revit.UI;

namespace Ac.AppApi.v3_0_2.Controllers.Interfaces;

public interface IDocableMenuCreator
{
    DocableMenu CreateDocableAplicationMenus(UIApplication uiApp);
}
