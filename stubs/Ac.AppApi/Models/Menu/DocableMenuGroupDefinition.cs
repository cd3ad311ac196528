// Stand-in for the Ac.AppApi menu platform: how a menu group is shown.
namespace Ac.AppApi.v3_0_2.Models.Menu;

public class DocableMenuGroupDefinition
{
    public string Text { get; set; }
}
