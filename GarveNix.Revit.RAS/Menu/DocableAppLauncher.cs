/*
 * Builds the dockable menu that the Ac.AppApi host requests through IDocableMenuCreator. Each
 * entry is a DockableMenuItem that pairs this assembly's file path with a command type's full
 * name, which serves as both the item id and the class named for the command. Items are collected
 * into DocableMenuGroup objects, and groups are appended to the returned DocableMenu in the order
 * the code adds them, so code order is menu order. The configuration, room, area and space groups
 * are built only when the product is not plain Revit; the Help group is added in every case. Along
 * the way it writes shared static state: Localization.Language and
 * CreateMenu.HidePlaceRoomBySpace.
 */
using Ac.AppApi.v3_0_2.Models.Menu;
using Ac.Mui;

using GarveNix.Revit.RAS.Commands;
using GarveNix.Revit.RAS.GlobalParameters;
using GarveNix.Revit.RAS.Properties;
using GarveNix.Utilities.AppDomainUtils;

using System.Reflection;
using DockableMenu = Ac.AppApi.v3_0_2.Models.Menu.DocableMenu;
using IDocableMenuCreator = Ac.AppApi.v3_0_2.Controllers.Interfaces.IDocableMenuCreator;


namespace GarveNix.Revit.RAS.Menu
{
    /// <summary>
    /// Deriving from MarshalByRefObject means instances are handed across application domain
    /// boundaries by reference rather than serialized copies.
    /// </summary>
    [System.Serializable]
    public class DocableAppLauncher : System.MarshalByRefObject, IDocableMenuCreator
    {
        /// <summary>
        /// Builds a new menu on each call; uiApp is read only for the running product type, which
        /// decides which groups are built and which space items are disabled.
        /// </summary>
        public DocableMenu CreateDocableAplicationMenus(Autodesk.Revit.UI.UIApplication uiApp)
        {
            // Path of the executing assembly, the add-in DLL itself; every item below receives
            // this same path together with a command type name.
            string menuBuilderDLLPath = Assembly.GetExecutingAssembly().Location;

            var dockableMenu = new DockableMenu();
            // These holders are reassigned several times below, and each item is added to its
            // group before the holder is reused, so reassignment leaves earlier items untouched.
            DockableMenuItem menuItem;
            DockableMenuItem commandGeneric;
            DockableMenuItem commandSupport;

            // With ProductType.Revit, only the Help group at the end is built; every other product
            // gets the four working groups first.
            if (uiApp.Application.Product != Autodesk.Revit.ApplicationServices.ProductType.Revit)
            {
                // The language is set only on this branch, before any GetString call below; on the
                // plain Revit path the Help labels use whatever Localization.Language already
                // holds.
                Localization.Language = ConfigAppDomain.GetDesiredLanguage("en");

                // Any product other than MEP or Architecture (and, on this branch, not Revit, e.g.
                // Structure) sets the shared CreateMenu flag; the same test later disables the
                // space commands.
                if (uiApp.Application.Product != Autodesk.Revit.ApplicationServices.ProductType.MEP && uiApp.Application.Product != Autodesk.Revit.ApplicationServices.ProductType.Architecture)
                {
                    GarveNix.Revit.RAS.Menu.CreateMenu.HidePlaceRoomBySpace = true;
                }
                

                // The configuration group holds a single item, the data load configuration
                // command.
                var containerGroup = new DocableMenuGroup();
                containerGroup.Definition.Text = Localization.GetString("groupConfiguration", "Configuration");

                // Argument order is id, localized label from a resource key, DLL path, then
                // command type name; id and type name are the same full name.
                menuItem = new DockableMenuItem(
                    typeof(CommandDataLoadConfiguration).FullName,
                    Localization.GetString("commandDataLoadConfiguration"),
                    menuBuilderDLLPath,
                    typeof(CommandDataLoadConfiguration).FullName
                    );
                containerGroup.MenuItems.Add(menuItem);

                dockableMenu.MenuGroups.Add(containerGroup);

                // Building an item does not place it; these two are added to the room group once
                // that group exists below.
                var menuItem1 = new DockableMenuItem(
                    typeof(CommandRoomPlacementConfiguration).FullName,
                    Localization.GetString("commandRoomPlacementConfiguration"),
                    menuBuilderDLLPath,
                    typeof(CommandRoomPlacementConfiguration).FullName
                    );

                var menuItem2 = new DockableMenuItem(
                    typeof(CommandPlaceRooms).FullName,
                    Localization.GetString("commandPlaceRoom"),
                    menuBuilderDLLPath,
                    typeof(CommandPlaceRooms).FullName
                    );

                //Grupo

                var containerGroup2 = new DocableMenuGroup();
                // Room group order is placement configuration, place rooms, match properties,
                // modify elements, copy element, windows/floors/doors configuration, update area,
                // update floor elevations.
                containerGroup2.Definition.Text = Localization.GetString("groupRoomPlacement", "Room Manager");
                containerGroup2.MenuItems.Add(menuItem1);
                containerGroup2.MenuItems.Add(menuItem2);


                //menu Generico
                commandGeneric = new DockableMenuItem(
                     typeof(CommandMatchPropertiesRoom).FullName,
                     Localization.GetString("commandMatchPropertiesRoom"),
                     menuBuilderDLLPath,
                     typeof(CommandMatchPropertiesRoom).FullName
                     );
                containerGroup2.MenuItems.Add(commandGeneric);




                commandGeneric = new DockableMenuItem(
                     typeof(commandModifyElementsRoom).FullName,
                     Localization.GetString("commandModifyElementsRoom"),
                     menuBuilderDLLPath,
                     typeof(commandModifyElementsRoom).FullName
                     );
                containerGroup2.MenuItems.Add(commandGeneric);




                /// Grupo inicio
                commandGeneric = new DockableMenuItem(
                     typeof(CommandCopyElementRoom).FullName,
                     Localization.GetString("commandCopyElementRoom"),
                     menuBuilderDLLPath,
                     typeof(CommandCopyElementRoom).FullName
                     );
                containerGroup2.MenuItems.Add(commandGeneric);

                /// Grupo fin

                //Menu configurar ventanas

                commandGeneric = new DockableMenuItem(
                     typeof(CommandConfigForWindowsFloorsDoors).FullName,
                     Localization.GetString("CommandConfigForWindowsFloorsDoors"),
                     menuBuilderDLLPath,
                     typeof(CommandConfigForWindowsFloorsDoors).FullName
                     );
                containerGroup2.MenuItems.Add(commandGeneric);



                //Menu actualizar areas de techo

                commandGeneric = new DockableMenuItem(
                     typeof(CommandUpdateArea).FullName,
                     Localization.GetString("CommandUpdateArea"),
                     menuBuilderDLLPath,
                     typeof(CommandUpdateArea).FullName
                     );
                containerGroup2.MenuItems.Add(commandGeneric);



                //Menu actualizar elevaciones de techo y suelo

                commandGeneric = new DockableMenuItem(
                     typeof(CommandUpdateFloorElevations).FullName,
                     Localization.GetString("CommandUpdateFloorElevations"),
                     menuBuilderDLLPath,
                     typeof(CommandUpdateFloorElevations).FullName
                     );
                containerGroup2.MenuItems.Add(commandGeneric);


                // The room group is appended only after all eight of its items are in it, making
                // it the second group.
                dockableMenu.MenuGroups.Add(containerGroup2);



                /////AREAS


                var menuItem3 = new DockableMenuItem(
                   typeof(commandConfiguration).FullName,
                   Localization.GetString("commandConfiguration"),
                   menuBuilderDLLPath,
                   typeof(commandConfiguration).FullName
                   );

                var menuItem4 = new DockableMenuItem(
                    typeof(commandCreateBoundariesAndAreas).FullName,
                    Localization.GetString("commandInsertAreaFromDefault2"),
                    menuBuilderDLLPath,
                    typeof(commandCreateBoundariesAndAreas).FullName
                    );

                //Grupo


                var containerGroup3 = new DocableMenuGroup();
                // Area group order is configuration, create boundaries and areas (label key
                // commandInsertAreaFromDefault2), then modify elements.
                containerGroup3.Definition.Text = Localization.GetString("groupAreaPlacement", "Area Manager");
                containerGroup3.MenuItems.Add(menuItem3);
                containerGroup3.MenuItems.Add(menuItem4);


                //menu Generico


                commandGeneric = new DockableMenuItem(
                     typeof(commandModifyElementsAreas).FullName,
                     Localization.GetString("commandModifyElementsAreas"),
                     menuBuilderDLLPath,
                     typeof(commandModifyElementsAreas).FullName
                     );
                containerGroup3.MenuItems.Add(commandGeneric);






                // Appended after the room group, so the area group appears third.
                dockableMenu.MenuGroups.Add(containerGroup3);



                /////Space



                var menuItem5 = new DockableMenuItem(
                 typeof(CommandSpacePlacementConfiguration).FullName,
                 Localization.GetString("commandSpacePlacementConfiguration"),
                 menuBuilderDLLPath,
                 typeof(CommandSpacePlacementConfiguration).FullName
                 );

                // The space items are built up front so the product test below can switch off
                // items 5 through 11 in one place before any of them is added.
                var menuItem6 = new DockableMenuItem(
                    typeof(CommandAutomaticalyPlaceSpace).FullName,
                    Localization.GetString("commandAutomaticalyPlaceSpace"),
                    menuBuilderDLLPath,
                    typeof(CommandAutomaticalyPlaceSpace).FullName
                    );


                var menuItem7 = new DockableMenuItem(
                    typeof(CommandPlaceSapce).FullName,
                    Localization.GetString("commandPlaceSpace"),
                    menuBuilderDLLPath,
                    typeof(CommandPlaceSapce).FullName
                    );


                var menuItem8 = new DockableMenuItem(
                   typeof(CommandPlaceSpaceBySelectedRoom).FullName,
                   Localization.GetString("commandPlaceSpaceBySelectedRoom"),
                   menuBuilderDLLPath,
                   typeof(CommandPlaceSpaceBySelectedRoom).FullName
                   );

                var menuItem9 = new DockableMenuItem(
                    typeof(CommandDivideSpace).FullName,
                    Localization.GetString("commandDivideSpace"),
                    menuBuilderDLLPath,
                    typeof(CommandDivideSpace).FullName
                    );

                var menuItem10 = new DockableMenuItem(
                    typeof(CommandCalculateSpecifiedSupplyAirflow).FullName,
                    Localization.GetString("commandCalculateSpecifiedSupplyAirflow"),
                    menuBuilderDLLPath,
                    typeof(CommandCalculateSpecifiedSupplyAirflow).FullName
                    );

                var menuItem11 = new DockableMenuItem(
                    typeof(CommandCalculateSpecifiedExhaustAirflow).FullName,
                    Localization.GetString("commandCalculateSpecifiedExhaustAirflow"),
                    menuBuilderDLLPath,
                    typeof(CommandCalculateSpecifiedExhaustAirflow).FullName
                    );

                //Menu Generico
                var menuItem12 = new DockableMenuItem(
                     typeof(CommandCopyElementSpace).FullName,
                     Localization.GetString("commandCopyElementSpace"),
                     menuBuilderDLLPath,
                     typeof(CommandCopyElementSpace).FullName
                     );




                // Same condition as the HidePlaceRoomBySpace flag. Items 5 through 11 are disabled
                // rather than left out; menuItem12 and the match and modify items built later keep
                // their default state.
                if (uiApp.Application.Product != Autodesk.Revit.ApplicationServices.ProductType.MEP && uiApp.Application.Product != Autodesk.Revit.ApplicationServices.ProductType.Architecture)
                {
                    menuItem5.Enabled = false;
                    menuItem6.Enabled = false;
                    menuItem7.Enabled = false;
                    menuItem8.Enabled = false;
                    menuItem9.Enabled = false;
                    menuItem10.Enabled = false;
                    menuItem11.Enabled = false;
                }

                // GRUPO
                var containerGroup4 = new DocableMenuGroup();
                containerGroup4.Definition.Text = Localization.GetString("groupSpacePlacement", "Space Manager");
                containerGroup4.MenuItems.Add(menuItem5);
                containerGroup4.MenuItems.Add(menuItem6);
                // Added in the order 5, 6, 8, 7, 9, so place-space-by-selected-room comes before
                // place space although it was created after it.
                containerGroup4.MenuItems.Add(menuItem8);


                containerGroup4.MenuItems.Add(menuItem7);
                containerGroup4.MenuItems.Add(menuItem9);

                // Menu Generico
                commandSupport = new DockableMenuItem(
                     typeof(CommandMatchPropertiesSpace).FullName,
                     Localization.GetString("commandMatchPropertiesSpace"),
                     menuBuilderDLLPath,
                     typeof(CommandMatchPropertiesSpace).FullName
                     );
                // commandSupport holds only this one item; the modify item that follows goes
                // through commandGeneric.
                containerGroup4.MenuItems.Add(commandSupport);




                commandGeneric = new DockableMenuItem(
                     typeof(commandModifyElementsSpace).FullName,
                     Localization.GetString("commandModifyElementsSpace"),
                     menuBuilderDLLPath,
                     typeof(commandModifyElementsSpace).FullName
                     );
                containerGroup4.MenuItems.Add(commandGeneric);

                // The copy item comes after modify elements and before the two airflow items.
                containerGroup4.MenuItems.Add(menuItem12);

               // The two airflow commands are added only when GlobalParameters reports the current
               // region as supported; otherwise they are built but placed in no group.
               if (GlobalParameters.GlobalParameters.CheckIfCurrentRegionIsSupported())
               {
                   containerGroup4.MenuItems.Add(menuItem10);
                   containerGroup4.MenuItems.Add(menuItem11);
               }
               

                // The space group is the last of the product-specific groups, fourth in the menu.
                dockableMenu.MenuGroups.Add(containerGroup4);

            }


            // Unlike the items above, the two Help items pass a 16x16 icon from the project
            // Resources as a fifth argument.
            menuItem = new DockableMenuItem(
                typeof(commandEHelp).FullName,
                Localization.GetString("commandEHelp"),
                menuBuilderDLLPath,
                typeof(commandEHelp).FullName, Resources.icon_16x16_Help
                );
            commandGeneric = new DockableMenuItem(
                 typeof(commandAbout).FullName,
                 Localization.GetString("commandAbout"),
                 menuBuilderDLLPath,
                 typeof(commandAbout).FullName, Resources.icon_16x16_about1
                 );


            // Built for every product, so a plain Revit session receives a menu containing this
            // group alone.
            var containerHelpGroup = new DocableMenuGroup();
            containerHelpGroup.Definition.Text = Localization.GetString("labelHelp", "Help");
            containerHelpGroup.MenuItems.Add(menuItem);
            containerHelpGroup.MenuItems.Add(commandGeneric);
            dockableMenu.MenuGroups.Add(containerHelpGroup);
            // Groups come back in insertion order: configuration, room, area, space, help for
            // products other than plain Revit; help only for plain Revit.
            return dockableMenu;
        }
    }


}
