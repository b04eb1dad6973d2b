/*
 * Declares the callback signatures for events in this namespace; each passes only integers, apart
 * from OpenPen, which passes one string.
 */
namespace SelectWins
{
    public delegate void DrawShapesDefine(int iIndex);

    public delegate void GetEraserSize(int size);

    public delegate void GetRowColumnNumbers(int RowNums, int ColNums);

    public delegate void OpenPen(string bgFileName);

    public delegate void SetBrushSize(int size);

    public delegate void Window1Op(int op);

    public delegate void getColor(int Color);

    public delegate void getHighlighterColor(int Color);
}
