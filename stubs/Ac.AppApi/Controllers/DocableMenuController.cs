// Stand-in for the Ac.AppApi menu platform: keeps the menu creators the add-ins hand on.
using System.Collections.Generic;
using Ac.AppApi.v3_0_2.Controllers.Interfaces;

namespace Ac.AppApi.v3_0_2.Controllers;

public static class DocableMenuController
{
    private static readonly List<IDocableMenuCreator> Creators = new();

    public static IReadOnlyList<IDocableMenuCreator> MenuCreators => Creators;

    public static void AddMenuCreator(IDocableMenuCreator creator) => Creators.Add(creator);
}
