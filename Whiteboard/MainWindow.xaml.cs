/*
 * Runs the whiteboard window. Strokes on the ink canvas can be undone and redone, redrawn as the
 * shape picked last, and the board saved as a PNG page in the History folder. A left press records
 * its screen point. In writing mode the press starts the smart panel's long-press check; otherwise
 * it stores the point in Holder, starts Holder's watch and shows a small circle window that can
 * raise the hold menu. Releasing, or moving past the system drag distance, ends either kind of
 * hold. SetMode keeps Holder.WrittingMode in step with the editing mode, so Mouse moves presses to
 * the hold-menu path and ink, select or eraser moves them back.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using App_Path;
using GlobalParas;
using LRPanel;
using RightClickWin;
using SelectWins;

namespace Whiteboard
{
    /// <summary>
    /// The main window: the board (the ink with the canvas of inserted items over it), the history
    /// panel at its left, the right panel that AddToInkCanvas opens, and the two pickers. A long
    /// press opens the smart panel while writing, or the hold menu in mouse mode.
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Runs the long-press check in writing mode. EndHold stops its HoldDownTimer, and its
        /// SmartPanelIsOpened flag stops a second panel from opening, as the tests check.
        /// </summary>
        private readonly WrittingModeSmartPanel writtingModeSmartPanel = new WrittingModeSmartPanel();
        /// <summary>
        /// Redo stack. Undo pushes the newest stroke here, Redo pops the last one back onto the
        /// board, and any newly collected stroke empties it.
        /// </summary>
        private readonly StrokeCollection undone = new StrokeCollection();
        /// <summary>
        /// Screen point of the last left press; later moves are measured against it.
        /// </summary>
        private Point pressPoint;
        /// <summary>
        /// The shape from the Shapes picker that the next strokes are drawn as; 0 draws freehand.
        /// </summary>
        private int shapeCode;

        public MainWindow()
        {
            InitializeComponent();
            // The window starts in writing mode, so the first long press opens the smart panel and
            // not the hold menu.
            Holder.WrittingMode = true;
            writtingModeSmartPanel.OpenSmartPanel += OpenSmartPanel;
            // The history panel passes the path of a saved page, which becomes the board's
            // background. The Uri needs an absolute path, which both SavePage and getHistoryPic
            // give.
            leftPanel._passpic += path => inkCanvas.Background = new ImageBrush(new BitmapImage(new Uri(path)));
            leftPanel.clearBgInkBG += () => inkCanvas.Background = Brushes.White;
            // The layer setup waits for Loaded, when the window's content exists.
            Loaded += (s, e) => AddToInkCanvas.iniLayer(this, itemCanvas, inkCanvas);
        }

        private void inkCanvas_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The point is kept in screen coordinates because the smart panel, the circle window
            // and the hold menu are all placed on screen.
            pressPoint = inkCanvas.PointToScreen(e.GetPosition(inkCanvas));
            if (Holder.WrittingMode)
            {
                // The event is not marked handled, so in writing mode the press still draws ink;
                // only the long-press check starts here.
                writtingModeSmartPanel.CheckMouseDownForTwoSeconds((int)pressPoint.X, (int)pressPoint.Y);
                return;
            }
            // The press point is kept in Holder so that OpenHoldMenu and Click can still use it
            // after this handler returns.
            Holder.ClickX = (int)pressPoint.X;
            Holder.ClickY = (int)pressPoint.Y;
            Holder.StartWatch();
            // The circle window is 60 by 60, borderless and topmost, and sits 10 units right of
            // and below the pointer. Its openRightClickMenu event opens the hold menu.
            CircleWin circleWin = new CircleWin { Left = pressPoint.X + 10, Top = pressPoint.Y + 10, Width = 60, Height = 60, WindowStyle = WindowStyle.None, Topmost = true };
            circleWin.openRightClickMenu += OpenHoldMenu;
            circleWin.Show();
        }

        private void inkCanvas_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // A release ends both the long-press check and Holder's watch, whichever mode started
            // them.
            EndHold();
        }

        /// <summary>
        /// A press that moves away from where it began is no long press.
        /// </summary>
        private void inkCanvas_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            // Both points are in screen coordinates, so the difference is the distance moved since
            // the press. For example, a press at 100,100 and a move to 110,100 gives an X of 10,
            // which ends the hold if it exceeds the system's minimum drag distance.
            Vector moved = inkCanvas.PointToScreen(e.GetPosition(inkCanvas)) - pressPoint;
            if (Math.Abs(moved.X) > SystemParameters.MinimumHorizontalDragDistance || Math.Abs(moved.Y) > SystemParameters.MinimumVerticalDragDistance)
            {
                EndHold();
            }
        }

        private void EndHold()
        {
            writtingModeSmartPanel.HoldDownTimer.Stop();
            Holder.StopWatch();
        }

        private void OpenSmartPanel(MouseHoldDownPositon position)
        {
            writtingModeSmartPanel.SmartPanelIsOpened = true;
            // The panel is placed 150 units left of and above the point the check reports.
            SmartPanel smartPanel = new SmartPanel { Left = position.X - 150, Top = position.Y - 150 };
            smartPanel.smartPanelMouseDown += SmartPanelChoice;
            // Clearing the flag when the panel closes lets a later long press open a panel again.
            smartPanel.Closed += (s, e) => writtingModeSmartPanel.SmartPanelIsOpened = false;
            smartPanel.Show();
        }

        private void SmartPanelChoice(SmartPanelSelectedType choice)
        {
            switch (choice)
            {
                case SmartPanelSelectedType.Pen_black: SetInk(Colors.Black, false); break;
                case SmartPanelSelectedType.Pen_blue: SetInk(Colors.Blue, false); break;
                case SmartPanelSelectedType.Pen_green: SetInk(Colors.Green, false); break;
                case SmartPanelSelectedType.Pen_red: SetInk(Colors.Red, false); break;
                case SmartPanelSelectedType.Pen_color: ChooseInk(false); break;
                case SmartPanelSelectedType.Highlighter_yellow: SetInk(Colors.Yellow, true); break;
                case SmartPanelSelectedType.Highlighter_blue: SetInk(Colors.LightBlue, true); break;
                case SmartPanelSelectedType.Highlighter_green: SetInk(Colors.LightGreen, true); break;
                case SmartPanelSelectedType.Highlighter_red: SetInk(Colors.LightPink, true); break;
                case SmartPanelSelectedType.Highlighter_color: ChooseInk(true); break;
                // Undo moves the newest stroke onto the redo stack; on an empty board it does
                // nothing.
                case SmartPanelSelectedType.Undo:
                    if (inkCanvas.Strokes.Count > 0)
                    {
                        undone.Add(inkCanvas.Strokes[inkCanvas.Strokes.Count - 1]);
                        inkCanvas.Strokes.RemoveAt(inkCanvas.Strokes.Count - 1);
                    }
                    break;
                case SmartPanelSelectedType.Redo:
                    if (undone.Count > 0)
                    {
                        // Adding to Strokes directly raises no StrokeCollected, so a redo does not
                        // empty the redo stack.
                        inkCanvas.Strokes.Add(undone[undone.Count - 1]);
                        undone.RemoveAt(undone.Count - 1);
                    }
                    break;
                case SmartPanelSelectedType.Select: SetMode(InkCanvasEditingMode.Select); break;
                case SmartPanelSelectedType.Mouse: SetMode(InkCanvasEditingMode.None); break;
                case SmartPanelSelectedType.Save: SavePage(); break;
                case SmartPanelSelectedType.Eraser: SetMode(InkCanvasEditingMode.EraseByStroke); break;
            }
        }

        /// <summary>
        /// Writing mode is every mode but None, which hands the pointer to the hold menu.
        /// </summary>
        private void SetMode(InkCanvasEditingMode mode)
        {
            inkCanvas.EditingMode = mode;
            Holder.WrittingMode = mode != InkCanvasEditingMode.None;
        }

        private void SetInk(Color color, bool highlighter)
        {
            // Highlighter ink is 16 units wide and pen ink 3, so Highlighter_yellow gives a 16 by
            // 16 yellow highlighter tip.
            inkCanvas.DefaultDrawingAttributes = new DrawingAttributes { Color = color, IsHighlighter = highlighter, Width = highlighter ? 16 : 3, Height = highlighter ? 16 : 3 };
            // Clearing the shape makes any colour choice go back to freehand drawing.
            shapeCode = 0;
            SetMode(InkCanvasEditingMode.Ink);
        }

        private void ChooseInk(bool highlighter)
        {
            using (System.Windows.Forms.ColorDialog dialog = new System.Windows.Forms.ColorDialog())
            {
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The dialog's alpha is dropped, so the ink is opaque. Cancel leaves the ink
                    // as it was.
                    SetInk(Color.FromRgb(dialog.Color.R, dialog.Color.G, dialog.Color.B), highlighter);
                }
            }
        }

        /// <summary>
        /// Saves the board as a page in the History folder, which the history panel lists.
        /// </summary>
        private void SavePage()
        {
            // At 96 dpi one pixel equals one device-independent unit, so the image has the board's
            // on-screen size.
            RenderTargetBitmap bitmap = new RenderTargetBitmap((int)board.ActualWidth, (int)board.ActualHeight, 96, 96, PixelFormats.Pbgra32);
            bitmap.Render(board);
            PngBitmapEncoder encoder = new PngBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create(bitmap));
            string folder = AppPath.ReturnPath("History");
            Directory.CreateDirectory(folder);
            // A timestamp name down to milliseconds sorts in save order. getHistoryPic lists pages
            // by name, so it lists them in that same order.
            string path = Path.Combine(folder, DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".png");
            using (FileStream stream = File.Create(path))
            {
                encoder.Save(stream);
            }
            // Adding to the shared list shows the page in the history panel without reading the
            // folder again.
            publicPro.HistoryInkPic.Add(new PicDataType { PicPath = path });
        }

        private void OpenHoldMenu()
        {
            // The menu opens 100 units left of and above the press point kept in Holder; each
            // choice is replayed at that press point.
            WinRightClick winRightClick = new WinRightClick { Left = Holder.ClickX - 100, Top = Holder.ClickY - 100 };
            winRightClick.doRightClick += () => Click(NativeMethods.SendMouseInput_RightDown);
            winRightClick.doDoubleClick += () =>
            {
                // A double click is sent as two press-and-release pairs in a row.
                Click(NativeMethods.SendMouseInput);
                Click(NativeMethods.SendMouseInput);
            };
            winRightClick.Show();
        }

        /// <summary>
        /// Presses and releases a button at the point the hold began.
        /// </summary>
        private static void Click(Action<int, int, int, int, bool> send)
        {
            int width = (int)SystemParameters.PrimaryScreenWidth;
            int height = (int)SystemParameters.PrimaryScreenHeight;
            send(Holder.ClickX, Holder.ClickY, width, height, true);
            send(Holder.ClickX, Holder.ClickY, width, height, false);
        }

        private void btShapes_Click(object sender, RoutedEventArgs e)
        {
            // The picker opens 120 units above the button's top-left corner, in screen
            // coordinates.
            Point at = btShapes.PointToScreen(new Point(0, -120));
            Shapes shapes = new Shapes(at.X, at.Y);
            shapes._drawShapesDefine += code =>
            {
                // 27 is the colour button; the others name the shape to draw.
                if (code == 27)
                {
                    ChooseInk(false);
                    return;
                }
                // Only the mode changes here, so the current colour and width stay and the next
                // strokes take the picked shape.
                SetMode(InkCanvasEditingMode.Ink);
                shapeCode = code;
            };
            shapes.Show();
        }

        private void btHighlighter_Click(object sender, RoutedEventArgs e)
        {
            // The highlighter picker opens 80 units above the button.
            Point at = btHighlighter.PointToScreen(new Point(0, -80));
            selectHighlighter highlighter = new selectHighlighter(at.X, at.Y);
            highlighter.eGetColor += color =>
            {
                // 5 opens the colour dialog. 1 to 4 pick black, blue, green and red, so 2 gives a
                // blue highlighter.
                if (color == 5)
                {
                    ChooseInk(true);
                    return;
                }
                SetInk(new[] { Colors.Black, Colors.Blue, Colors.Green, Colors.Red }[color - 1], true);
            };
            highlighter.Show();
        }

        /// <summary>
        /// While a shape is picked, each stroke is redrawn as that shape over the stroke's bounds:
        /// 1 rectangle, 2 line, 3 triangle, 4 pentagon, 5 circle, 6 hexagon, as the picker names
        /// them. Other codes draw freehand.
        /// </summary>
        private void inkCanvas_StrokeCollected(object sender, InkCanvasStrokeCollectedEventArgs e)
        {
            // A new stroke ends the redo history.
            undone.Clear();
            // 0, which SetInk sets, and codes above 6 keep the freehand stroke as drawn.
            if (shapeCode < 1 || shapeCode > 6)
            {
                return;
            }
            // The shape fills the stroke's bounding box, so its size comes from how far the stroke
            // reached.
            Rect r = e.Stroke.GetBounds();
            StylusPointCollection points = new StylusPointCollection();
            if (shapeCode == 1)
            {
                // Five points, the last repeating the first, close the rectangle.
                foreach (Point p in new[] { r.TopLeft, r.TopRight, r.BottomRight, r.BottomLeft, r.TopLeft })
                {
                    points.Add(new StylusPoint(p.X, p.Y));
                }
            }
            else if (shapeCode == 2)
            {
                // A line joins the points where the stroke began and ended, not two corners of its
                // bounds.
                points.Add(e.Stroke.StylusPoints[0]);
                points.Add(e.Stroke.StylusPoints[e.Stroke.StylusPoints.Count - 1]);
            }
            else
            {
                // Codes 3 to 6 give 3, 5, 72 and 6 corners; the 72-sided polygon draws the circle.
                int corners = new[] { 3, 5, 72, 6 }[shapeCode - 3];
                // The loop runs corners + 1 times, so the last point lands on the first and closes
                // the outline.
                for (int i = 0; i <= corners; i++)
                {
                    // Starting a quarter turn back puts the first corner at the top middle. For a
                    // triangle in a 100 by 100 box at 0,0, i = 0 gives 50,0, i = 1 about 93.3,75
                    // and i = 2 about 6.7,75.
                    double angle = 2 * Math.PI * i / corners - Math.PI / 2;
                    points.Add(new StylusPoint(r.X + r.Width / 2 * (1 + Math.Cos(angle)), r.Y + r.Height / 2 * (1 + Math.Sin(angle))));
                }
            }
            // The drawn stroke is replaced by the shape with the same drawing attributes, so
            // colour and highlighter carry over; neither change raises StrokeCollected.
            inkCanvas.Strokes.Remove(e.Stroke);
            inkCanvas.Strokes.Add(new Stroke(points, e.Stroke.DrawingAttributes));
        }
    }
}
