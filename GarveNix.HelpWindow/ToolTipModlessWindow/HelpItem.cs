namespace GarveNix.HelpWindow.ToolTipModlessWindow;

/// <summary>
/// One entry of a help window.
/// </summary>
public class HelpItem
{
}
