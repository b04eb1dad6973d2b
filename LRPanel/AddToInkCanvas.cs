/*
 * Places library content chosen from a side panel onto a shared drawing surface as movable
 * designer items. iniLayer stores the host window, the target Canvas and the ink layer in static
 * fields and opens the side panel window, so it must run before AddContent, which reads those
 * fields. AddContent records the content type, sends the file name to the loader for that type,
 * and then raises the target Canvas above the ink layer. Each loader wraps its visual in a 200 by
 * 200 ContentControl styled from the Adorners assembly, adds it to iCanvas, puts its top-left
 * corner at the primary screen's centre, and marks it selected.
 */
using System;
using System.Windows.Controls;
using System.Windows.Shapes;
using System.Windows;
using System.Windows.Media;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Windows.Controls.Primitives;
using System.IO;

namespace LRPanel
{
    /// <summary>
    /// All members are static, so the whole application shares one target Canvas, one ink layer and
    /// one host window at a time.
    /// </summary>
    public class AddToInkCanvas
    {
        /// <summary>
        /// 目前添加内容所在类型
        /// </summary>
        public static LibContentType currLibType;

        /// <summary>
        /// 添加内容所在的Canvas
        /// </summary>
        private static Canvas _iCanvas;

        public static Canvas iCanvas
        {
            get { return _iCanvas; }
            set { _iCanvas = value; }
        }

        /// <summary>
        /// 所在Canvas的InkCanvas
        /// </summary>
        private static InkCanvas _inkCanvas;

        public static InkCanvas inkCanvas
        {
            get { return _inkCanvas; }
            set { _inkCanvas = value; }
        }

        /// <summary>
        /// 添加内容所在Canvas的Left
        /// </summary>
        private static double _iCanvasLeft;

        public static double iCanvasLeft
        {
            get { return _iCanvasLeft; }
            set { _iCanvasLeft = value; }
        }

        /// <summary>
        /// 添加内容所在Canvas的Top
        /// </summary>
        private static double _iCanvasTop;

        public static double iCanvasTop
        {
            get { return _iCanvasTop; }
            set { _iCanvasTop = value; }
        }

        private static System.Windows.Window _ParentWindow;
        ///<summary>
        ///父窗口
        ///</summary>
        public static System.Windows.Window ParentWindow
        {
            get { return _ParentWindow; }
            set { _ParentWindow = value; }
        }

        #region 初始化左右面板 此方法需要在Loaded中调用
        /// <summary>
        /// 初始化左右面板
        /// </summary>
        public static void iniLayer(Window _Page, Canvas _Canvas, InkCanvas _bgInk)
        {
            ParentWindow = _Page;
            // Loaders and SwitchCanvas use these two fields without null checks; until they are
            // set here, AddContent fails with an exception, and its catch block shows that
            // exception in a message box.
            iCanvas = _Canvas;
            inkCanvas = _bgInk;
            // A new side panel window is created on every call, so calling this twice opens two
            // panels; setting Owner keeps it above the host window and closes it along with that
            // window.
            RightPanelWin wndRightPanel = new RightPanelWin();
            wndRightPanel.Owner = _Page;
            wndRightPanel.Show();
        }
        #endregion

        #region 点击添加内容时，如果是范围内的，添加到iCanvas上
        /// <summary>
        /// 点击添加内容时，如果是范围内的，添加到iCanvas上，此控件是指定坐标的，与最终实际出现的坐标无关
        /// </summary>
        /// <param name="pos"></param>
        public static void AddContent(LibContentType libType, String FileName, Point pos)
        {
            try
            {
                currLibType = libType;
                // GeoTools and any value not listed add nothing, but execution still falls through
                // to SwitchCanvas below.
                switch (libType)
                {
                    case LibContentType.Shape://图形
                        LoadShapeContentControl(FileName);
                        break;
                    case LibContentType.Image://图片
                        LoadImageContentControl(FileName);
                        break;
                    case LibContentType.Video://视频
                        LoadVideoContentControl(FileName);
                        break;
                    case LibContentType.Audio://音频
                        LoadAudioContentControl(FileName);
                        break;
                    case LibContentType.GeoTools:
                        break;
                }
                // Runs only when the loader finished without throwing, because an exception jumps
                // straight to the catch block.
                SwitchCanvas();
            }
            catch (Exception c)
            {
                // Any failure, such as an unset canvas or a bad file path, is reported with the
                // full exception text instead of propagating to the caller.
                MessageBox.Show(c.ToString());
            }
        }

        #region 加载图形
        /// <summary>
        /// 加载图形
        /// </summary>
        /// <param name="FileName"></param>
        private static void LoadShapeContentControl(String FileName)
        {
            // The folder comes from ReturnPath("Library") with "\Shapes" appended, so FileName
            // must be a name relative to that folder; if FileName is itself rooted, Path.Combine
            // returns FileName unchanged.
            string sImagePath = System.IO.Path.Combine(App_Path.AppPath.ReturnPath("Library") + "\\Shapes", FileName);
            LoadSVG loadSVG = new LoadSVG();
            ContentControl myContentControl = new ContentControl();
            Image myImage = new Image();

            //获取图形

            myImage.Source = loadSVG.GetSVGIcon(sImagePath);
            // Turning off hit testing on the inner visual lets mouse presses land on the
            // ContentControl, which the style and the selection handler below rely on.
            myImage.IsHitTestVisible = false;
            myImage.Stretch = Stretch.Fill;


            // The resource dictionary is loaded again for every added item; the cast yields null
            // if the key is missing, which leaves the control with its default look.
            myContentControl.Style = (Application.LoadComponent(new Uri("/Adorners;Component/Resources/DesignerItem.xaml", UriKind.RelativeOrAbsolute)) as ResourceDictionary)
            ["DesignerItemStyle"] as Style;
            myContentControl.Width = 200;
            myContentControl.Height = 200;
            myContentControl.Content = myImage;
            // PreviewMouseDown tunnels from the root down, so this handler runs before any child
            // element sees the press and marks the item as selected through the attached
            // Selector.IsSelected property.
            myContentControl.PreviewMouseDown += delegate(object s, MouseButtonEventArgs e)
            {
                myContentControl.SetValue(Selector.IsSelectedProperty, true);
            };

            iCanvas.Children.Add(myContentControl);

            // Position comes from the screen size, not from a click point; on a 1920 by 1080
            // primary screen the left edge is set to 960 and the top to 540, so the 200 by 200
            // item extends right and down from the centre.
            Canvas.SetLeft(myContentControl, System.Windows.SystemParameters.PrimaryScreenWidth / 2);
            Canvas.SetTop(myContentControl, System.Windows.SystemParameters.PrimaryScreenHeight / 2);
            // Selecting the item right after it is added makes the newest item the selected one.
            myContentControl.SetValue(Selector.IsSelectedProperty, true);
        }
        #endregion

        private static void LoadImageContentControl(String FileName)
        {
            string sImagePath = System.IO.Path.Combine(App_Path.AppPath.ReturnPath("Library") + "\\Pictures", FileName);
            Image myImage = new Image();
            ContentControl myContentControl = new ContentControl();

            // The picture path is built from the Pictures subfolder in the same way as the shape
            // path above.
            myImage.Source = new BitmapImage(new Uri(sImagePath, UriKind.RelativeOrAbsolute));
            myImage.IsHitTestVisible = false;
            myImage.Stretch = Stretch.Fill;
            myContentControl.Style = (Application.LoadComponent(new Uri("/Adorners;Component/Resources/DesignerItem.xaml", UriKind.RelativeOrAbsolute)) as ResourceDictionary)
            ["DesignerItemStyle"] as Style;
            myContentControl.Width = 200;
            myContentControl.Height = 200;
            myContentControl.Content = myImage;
            myContentControl.PreviewMouseDown += delegate(object s, MouseButtonEventArgs e)
            {
                myContentControl.SetValue(Selector.IsSelectedProperty, true);
            };


            iCanvas.Children.Add(myContentControl);

            Canvas.SetLeft(myContentControl, System.Windows.SystemParameters.PrimaryScreenWidth / 2);
            Canvas.SetTop(myContentControl, System.Windows.SystemParameters.PrimaryScreenHeight / 2);
            myContentControl.SetValue(Selector.IsSelectedProperty, true);
        }

        private static void LoadVideoContentControl(String FileName)
        {
            // Videos come from the Videos subfolder under the same library root.
            String sVideoPath = System.IO.Path.Combine(App_Path.AppPath.ReturnPath("Library") + "\\Videos", FileName);
            MediaElement myMediaElement = new MediaElement();
            // Manual loaded behaviour keeps the video from starting on its own and lets the Play,
            // Pause and Stop calls in the button handlers control playback.
            myMediaElement.LoadedBehavior = MediaState.Manual;
            myMediaElement.Source = new Uri(sVideoPath, UriKind.RelativeOrAbsolute);
            myMediaElement.Stretch = Stretch.Fill;
            // With hit testing off, clicks on the video area reach the ContentControl and start a
            // drag or selection there instead of being taken by the media element.
            myMediaElement.IsHitTestVisible = false;

            Button b_play = new Button();
            b_play.Width = 30;
            b_play.Height = 30;
            Image _image_play = new Image();
            _image_play.Source = new BitmapImage(new Uri("pack://application:,,,/Pic;Component/Resource/play.png", UriKind.RelativeOrAbsolute));

            b_play.Content = _image_play;
            // Each handler captures this item's own MediaElement, so the buttons of one added
            // video never control another.
            b_play.Click += delegate(object s, RoutedEventArgs e)
            {
                myMediaElement.Play();
            };

            Button b_pause = new Button();
            b_pause.Width = 30;
            b_pause.Height = 30;
            Image _image_pause = new Image();
            _image_pause.Source = new BitmapImage(new Uri("pack://application:,,,/Pic;Component/Resource/pause.png", UriKind.RelativeOrAbsolute));
            b_pause.Content = _image_pause;
            b_pause.Click += delegate(object s, RoutedEventArgs e)
            {
                myMediaElement.Pause();
            };

            Button b_stop = new Button();
            b_stop.Width = 30;
            b_stop.Height = 30;
            Image _image_stop = new Image();
            _image_stop.Source = new BitmapImage(new Uri("pack://application:,,,/Pic;Component/Resource/stop.png", UriKind.RelativeOrAbsolute));
            b_stop.Content = _image_stop;
            b_stop.Click += delegate(object s, RoutedEventArgs e)
            {
                myMediaElement.Stop();
            };

            // The file name is shown beside the buttons, with a 10-pixel left gap separating it
            // from the stop button.
            TextBlock text = new TextBlock();
            text.Text = FileName;
            text.Margin = new Thickness(10, 0, 0, 0);


            // Holds the play, pause and stop buttons and the name label in one horizontal row.
            StackPanel s1 = new StackPanel();
            s1.Orientation = Orientation.Horizontal;
            s1.HorizontalAlignment = HorizontalAlignment.Left;
            s1.VerticalAlignment = VerticalAlignment.Bottom;
            s1.Children.Add(b_play);
            s1.Children.Add(b_pause);
            s1.Children.Add(b_stop);
            s1.Children.Add(text);

            // Stacks the video above the control row inside the 200 by 200 item.
            StackPanel s2 = new StackPanel();
            s2.Orientation = Orientation.Vertical;
            s2.HorizontalAlignment = HorizontalAlignment.Center;
            s2.VerticalAlignment = VerticalAlignment.Top;

            s2.Children.Add(myMediaElement);
            s2.Children.Add(s1);


            ContentControl myContentControl = new ContentControl();

            myContentControl.Style = (Application.LoadComponent(new Uri("/Adorners;Component/Resources/DesignerItem.xaml", UriKind.RelativeOrAbsolute)) as ResourceDictionary)
        ["DesignerItemStyle"] as Style;
            myContentControl.Width = 200;
            myContentControl.Height = 200;
            myContentControl.Content = s2;
            myContentControl.PreviewMouseDown += delegate(object s, MouseButtonEventArgs e)
            {
                myContentControl.SetValue(Selector.IsSelectedProperty, true);
            };

            iCanvas.Children.Add(myContentControl);

            Canvas.SetLeft(myContentControl, System.Windows.SystemParameters.PrimaryScreenWidth / 2);
            Canvas.SetTop(myContentControl, System.Windows.SystemParameters.PrimaryScreenHeight / 2);
            myContentControl.SetValue(Selector.IsSelectedProperty, true);
        }

        private static void LoadAudioContentControl(String FileName)
        {
            // Audio files come from the Audios subfolder, again with manual playback so only the
            // buttons start or stop sound.
            String sAudioPath = System.IO.Path.Combine(App_Path.AppPath.ReturnPath("Library") + "\\Audios", FileName);
            MediaElement myMediaElement = new MediaElement();
            myMediaElement.LoadedBehavior = MediaState.Manual;
            myMediaElement.Source = new Uri(sAudioPath, UriKind.RelativeOrAbsolute);

            myMediaElement.Stretch = Stretch.Fill;
            myMediaElement.IsHitTestVisible = false;

            // A fixed audio icon stands in for the picture, since sound has nothing to draw.
            Image img = new Image();
            img.IsHitTestVisible = false;
            img.Stretch = Stretch.Fill;
            img.Source = new BitmapImage(new Uri("pack://application:,,,/Pic;Component/Resource/audio.png", UriKind.RelativeOrAbsolute));

            Button b_play = new Button();
            b_play.Width = 30;
            b_play.Height = 30;
            Image _image_play = new Image();
            _image_play.Source = new BitmapImage(new Uri("pack://application:,,,/Pic;Component/Resource/play.png", UriKind.RelativeOrAbsolute));

            b_play.Content = _image_play;
            b_play.Click += delegate(object s, RoutedEventArgs e)
            {
                myMediaElement.Play();
            };

            Button b_pause = new Button();
            b_pause.Width = 30;
            b_pause.Height = 30;
            Image _image_pause = new Image();
            _image_pause.Source = new BitmapImage(new Uri("pack://application:,,,/Pic;Component/Resource/pause.png", UriKind.RelativeOrAbsolute));
            b_pause.Content = _image_pause;
            b_pause.Click += delegate(object s, RoutedEventArgs e)
            {
                myMediaElement.Pause();
            };

            Button b_stop = new Button();
            b_stop.Width = 30;
            b_stop.Height = 30;
            Image _image_stop = new Image();
            _image_stop.Source = new BitmapImage(new Uri("pack://application:,,,/Pic;Component/Resource/stop.png", UriKind.RelativeOrAbsolute));
            b_stop.Content = _image_stop;
            b_stop.Click += delegate(object s, RoutedEventArgs e)
            {
                myMediaElement.Stop();
            };

            TextBlock text = new TextBlock();
            text.Text = FileName;
            text.Margin = new Thickness(10, 0, 0, 0);


            StackPanel s1 = new StackPanel();
            s1.Orientation = Orientation.Horizontal;
            s1.HorizontalAlignment = HorizontalAlignment.Left;
            s1.VerticalAlignment = VerticalAlignment.Bottom;
            s1.Children.Add(b_play);
            s1.Children.Add(b_pause);
            s1.Children.Add(b_stop);
            s1.Children.Add(text);

            StackPanel s2 = new StackPanel();
            s2.Orientation = Orientation.Vertical;
            s2.HorizontalAlignment = HorizontalAlignment.Center;
            // The panel is centred in both directions here, whereas the video layout aligns its
            // panel to the top.
            s2.VerticalAlignment = VerticalAlignment.Center;

            s2.Children.Add(img);
            s2.Children.Add(s1);

            // Both children share the single Grid cell, and the media element, added last, is
            // drawn on top; because its hit testing is off, the buttons underneath still receive
            // clicks.
            Grid g = new Grid();
            g.Children.Add(s2);
            g.Children.Add(myMediaElement);

            ContentControl myContentControl = new ContentControl();

            myContentControl.Style = (Application.LoadComponent(new Uri("/Adorners;Component/Resources/DesignerItem.xaml", UriKind.RelativeOrAbsolute)) as ResourceDictionary)
            ["DesignerItemStyle"] as Style;
            myContentControl.Width = 200;
            myContentControl.Height = 200;
            myContentControl.Content = g;
            myContentControl.PreviewMouseDown += delegate(object s, MouseButtonEventArgs e)
            {
                myContentControl.SetValue(Selector.IsSelectedProperty, true);
            };

            iCanvas.Children.Add(myContentControl);

            Canvas.SetLeft(myContentControl, System.Windows.SystemParameters.PrimaryScreenWidth / 2);
            Canvas.SetTop(myContentControl, System.Windows.SystemParameters.PrimaryScreenHeight / 2);
            myContentControl.SetValue(Selector.IsSelectedProperty, true);
        }

        #endregion

        private static void SwitchCanvas()
        {
            // When both are children of the same panel, the higher ZIndex draws the content Canvas
            // over the ink layer and gives it mouse input in the overlapping area, so new items
            // can be dragged and selected.
            Panel.SetZIndex(iCanvas, 2);
            Panel.SetZIndex(inkCanvas, 1);
        }

    }
}
