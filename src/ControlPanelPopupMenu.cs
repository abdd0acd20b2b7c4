/// <summary>
/// The control panel's popup menu of instrument commands.
/// </summary>
public class ControlPanelPopupMenu : Crownwood.DotNetMagic.Menus.PopupMenu
{
}
