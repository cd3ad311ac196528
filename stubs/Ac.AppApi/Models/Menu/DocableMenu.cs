// Stand-in for the Ac.AppApi menu platform: a dockable menu, its groups in the order shown.
using System.Collections.Generic;

namespace Ac.AppApi.v3_0_2.Models.Menu;

public class DocableMenu
{
    public List<DocableMenuGroup> MenuGroups { get; } = new();
}
