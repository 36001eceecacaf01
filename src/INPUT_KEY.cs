/// <summary>
/// The race buttons as the trick input reads them (PlayerUI → skillManager.Progress_InputSkillKey).
/// 1 to 4 are also the HUD's input icons (PlayerUI.Init_SkillInputIcon: 1 left, 2 right, 3 jump,
/// 4 boost), and a skill's command (SkillCommand.key) is written in these digits.
/// </summary>
public enum INPUT_KEY
{
    NONE = 0,
    LEFT = 1,
    RIGHT = 2,
    JUMP = 3,
    BOOST = 4,
    BREAK = 5,
}
