using Ac.AppApi.v3_0_2.Controllers;
using Autodesk.Revit.UI;

namespace GarveNix.Revit.RAS.Menu
{
    public static class CreateMenu
    {
        public static bool InitializedFromRevitStartUp;

        /// <summary>
        /// Set where the edition serves no spaces, so rooms are not placed by space.
        /// </summary>
        public static bool HidePlaceRoomBySpace;

        /// <summary>
        /// Hands the dockable menu's creator to the menu platform, which asks it for the menu.
        /// </summary>
        public static void Create(UIControlledApplication application)
        {
            DocableMenuController.AddMenuCreator(new DocableAppLauncher());
        }
    }
}
