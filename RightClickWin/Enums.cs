/*
 * Enumerations naming each choice the smart panel can report, including DoneNothing when nothing
 * was picked, and the two actions the right-click menu offers.
 */
namespace RightClickWin
{
    public enum SmartPanelSelectedType
    {
        Pen_black,
        Pen_blue,
        Pen_green,
        Pen_red,
        Pen_color,
        Highlighter_yellow,
        Highlighter_blue,
        Highlighter_green,
        Highlighter_red,
          Highlighter_color,
        Undo,
        Redo,
        Select,
        Mouse,
        Save,
        Eraser,
        DoneNothing
    }

    public enum RightMenuMouseButton
    {
        DoubleClick,
        RightClick
    }

  
}
