/*
 * Callback delegate types: one takes a hold-down position, one takes nothing, and one carries a
 * menu button choice.
 */
namespace RightClickWin
{
    /// <summary>
    /// 为可控制OnWrittingMode增加事件
    /// </summary>
    public delegate void PassWrittingModeEvents(MouseHoldDownPositon mouseHoldDownPositon);

    public delegate void StoryComplete();

    public delegate void ButtonsClick(RightMenuMouseButton button);
}
