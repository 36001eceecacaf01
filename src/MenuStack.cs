/// <summary>
/// The stack of open menus that an IScreen processes.
/// </summary>
public class MenuStack
{
}
