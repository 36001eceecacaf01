/// <summary>
/// The game's own addition to NGUI's button: a click made from code.
/// </summary>
public partial class UIButton
{
    public void CallClick()
    {
        OnClick();
    }
}
