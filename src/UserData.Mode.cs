/// <summary>
/// The first visits of the race modes: each mode's tutorial panel shows on its first open only
/// (FreeModePopup, PopupWorldGrandPrix clear the flag; the home tutorial clears it too).
/// </summary>
public partial class UserData
{
    public bool firstFreeMode = true;
    public bool firstWorldGrandPrix = true;
}
