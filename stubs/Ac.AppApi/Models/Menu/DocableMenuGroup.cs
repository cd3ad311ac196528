// Stand-in for the Ac.AppApi menu platform: one group of a dockable menu.
using System.Collections.Generic;

namespace Ac.AppApi.v3_0_2.Models.Menu;

public class DocableMenuGroup
{
    public DocableMenuGroupDefinition Definition { get; } = new();
    public List<DockableMenuItem> MenuItems { get; } = new();
}
