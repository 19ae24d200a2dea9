/*
 * Names gamepad buttons, arrows, triggers and bumpers, plus one entry for the jump-to-title cheat
 * code.
 */
namespace Bellalin.Common.Models.Input
{
    public enum InputType
    {
        StartButton,
        LeftArrow,
        RightArrow,
        BackButton,
        DownArrow,
        UpArrow,
        AButton,
        YButton,
        BButton,
        XButton,
        RightTrigger,
        LeftTrigger,
        LeftBumper,
        RightBumper,
        JumpToTitleCheatCode,
    }
}
