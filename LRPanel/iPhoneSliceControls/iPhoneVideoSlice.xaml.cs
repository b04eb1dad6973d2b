/*
 * Shows one page of video entries, i0 through i15, and each entry holds a library file name in its
 * Tag. Pressing an entry places that video on the ink canvas through AddToInkCanvas, then raises
 * passContentClickCommandToInkCanvas with the same name. An entry's delete handler removes the
 * matching file from the Videos folder under the library path and then raises RefreshWin.
 * DisplayDeleteButton and HideDeleteButton turn delete mode on or off for the whole page by
 * walking grid1's children. Both events are raised with no null check, so the owner must subscribe
 * to them before any entry is used.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Shapes;
using System.IO;
using App_Path;

namespace LRPanel.iPhoneSliceControls
{
    /// <summary>
    /// Interaction logic for iPhoneVideoSlice.xaml
    /// </summary>
    public partial class iPhoneVideoSlice : UserControl,EditSlice
    {
        /// <summary>
        /// Raised after a video is added, with its content type and its untrimmed Tag; a handler
        /// must be attached first, since raising it with none throws.
        /// </summary>
        public event PassContentClickCommandToInkCanvas passContentClickCommandToInkCanvas;
        /// <summary>
        /// Raised by DeleteLib only after a file was really deleted; when the file is missing it is
        /// not raised.
        /// </summary>
        public event Action RefreshWin;

        public iPhoneVideoSlice()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Builds the path from the library folder plus \Videos and fileName; for example, a Tag of
        /// " a.mp4 " is trimmed by the caller to a.mp4 and resolves to Videos\a.mp4 under the
        /// library folder. Any exception here, including one from RefreshWin having no subscriber,
        /// is shown as text in a message box and does not propagate.
        /// </summary>
        void DeleteLib(string fileName)
        {
            try
            {
                string path = AppPath.ReturnPath("Library") + "\\Videos";
                string _file = System.IO.Path.Combine(path, fileName);
                // A file that is absent is not an error: nothing is deleted and RefreshWin is not
                // raised.
                if (File.Exists(_file))
                {
                    File.Delete(_file);
                    // Runs after the delete, so if this call throws, the file is already gone.
                    RefreshWin();//刷新媒体库界面
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.ToString()); }
        }
        /// <summary>
        /// Each delete handler trims its entry's Tag before passing it on. A null Tag throws here,
        /// outside the try in DeleteLib, so that try does not catch it.
        /// </summary>
        private void i0_DeleteButton()
        {
            DeleteLib(i0.Tag.ToString().Trim());
        }

        private void i1_DeleteButton()
        {
            DeleteLib(i1.Tag.ToString().Trim());
        }

        private void i2_DeleteButton()
        {
            DeleteLib(i2.Tag.ToString().Trim());
        }

        private void i3_DeleteButton()
        {
            DeleteLib(i3.Tag.ToString().Trim());
        }

        private void i4_DeleteButton()
        {
            DeleteLib(i4.Tag.ToString().Trim());
        }

        private void i5_DeleteButton()
        {
            DeleteLib(i5.Tag.ToString().Trim());
        }

        private void i6_DeleteButton()
        {
            DeleteLib(i6.Tag.ToString().Trim());
        }

        private void i7_DeleteButton()
        {
            DeleteLib(i7.Tag.ToString().Trim());
        }

        private void i8_DeleteButton()
        {
            DeleteLib(i8.Tag.ToString().Trim());
        }

        private void i9_DeleteButton()
        {
            DeleteLib(i9.Tag.ToString().Trim());
        }

        private void i10_DeleteButton()
        {
            DeleteLib(i10.Tag.ToString().Trim());
        }

        private void i11_DeleteButton()
        {
            DeleteLib(i11.Tag.ToString().Trim());
        }

        private void i12_DeleteButton()
        {
            DeleteLib(i12.Tag.ToString().Trim());
        }

        private void i13_DeleteButton()
        {
            DeleteLib(i13.Tag.ToString().Trim());
        }

        private void i14_DeleteButton()
        {
            DeleteLib(i14.Tag.ToString().Trim());
        }

        private void i15_DeleteButton()
        {
            DeleteLib(i15.Tag.ToString().Trim());

        }
        /// <summary>
        /// 显示删除按钮
        /// </summary>
        public void DisplayDeleteButton()
        {
            // The as cast gives null for any child that is not an iPhoneVideoButton. The call then
            // throws, and the empty catch ends the whole loop, so later children keep their old
            // state.
            try
            {
                foreach (var v in grid1.Children)
                {
                    iPhoneVideoButton iv = v as iPhoneVideoButton;
                    iv.DisplayDeleteButton();
                }
            }
            catch { }
        }
        /// <summary>
        /// 隐藏删除按钮
        /// </summary>
        public void HideDeleteButton()
        {
            // Walks the children the same way as DisplayDeleteButton and stops at the same point
            // on a child of another type.
            try
            {
                foreach (var v in grid1.Children)
                {
                    iPhoneVideoButton iv = v as iPhoneVideoButton;
                    iv.HideDeleteButton();
                }
            }
            catch { }
        }

        /// <summary>
        /// The video is added to the ink canvas before the event is raised, so it stays in place
        /// even if the event has no handler and throws. Here the Tag is passed untrimmed, unlike on
        /// the delete path.
        /// </summary>
        private void i0_MouseDown(object sender, MouseButtonEventArgs e)
        {
            AddToInkCanvas.AddContent(LibContentType.Video, i0.Tag.ToString(), new Point(0, 0));
            passContentClickCommandToInkCanvas(LibContentType.Video, i0.Tag.ToString());//让媒体库界面关闭
            
        }

        private void i1_MouseDown(object sender, MouseButtonEventArgs e)
        {
            AddToInkCanvas.AddContent(LibContentType.Video, i1.Tag.ToString(), new Point(0, 0));
            passContentClickCommandToInkCanvas(LibContentType.Video, i1.Tag.ToString());//让媒体库界面关闭
        }

        private void i2_MouseDown(object sender, MouseButtonEventArgs e)
        {
            AddToInkCanvas.AddContent(LibContentType.Video, i2.Tag.ToString(), new Point(0, 0));
            passContentClickCommandToInkCanvas(LibContentType.Video, i2.Tag.ToString());//让媒体库界面关闭
        }

        private void i3_MouseDown(object sender, MouseButtonEventArgs e)
        {
            AddToInkCanvas.AddContent(LibContentType.Video, i3.Tag.ToString(), new Point(0, 0));
            passContentClickCommandToInkCanvas(LibContentType.Video, i3.Tag.ToString());//让媒体库界面关闭
        }

        private void i4_MouseDown(object sender, MouseButtonEventArgs e)
        {
            AddToInkCanvas.AddContent(LibContentType.Video, i4.Tag.ToString(), new Point(0, 0));
            passContentClickCommandToInkCanvas(LibContentType.Video, i4.Tag.ToString());//让媒体库界面关闭
        }

        private void i5_MouseDown(object sender, MouseButtonEventArgs e)
        {
            AddToInkCanvas.AddContent(LibContentType.Video, i5.Tag.ToString(), new Point(0, 0));
            passContentClickCommandToInkCanvas(LibContentType.Video, i5.Tag.ToString());//让媒体库界面关闭
        }

        private void i6_MouseDown(object sender, MouseButtonEventArgs e)
        {
            AddToInkCanvas.AddContent(LibContentType.Video, i6.Tag.ToString(), new Point(0, 0));
            passContentClickCommandToInkCanvas(LibContentType.Video, i6.Tag.ToString());//让媒体库界面关闭
        }

        private void i7_MouseDown(object sender, MouseButtonEventArgs e)
        {
            AddToInkCanvas.AddContent(LibContentType.Video, i7.Tag.ToString(), new Point(0, 0));
            passContentClickCommandToInkCanvas(LibContentType.Video, i7.Tag.ToString());//让媒体库界面关闭
        }

        private void i8_MouseDown(object sender, MouseButtonEventArgs e)
        {
            AddToInkCanvas.AddContent(LibContentType.Video, i8.Tag.ToString(), new Point(0, 0));
            passContentClickCommandToInkCanvas(LibContentType.Video, i8.Tag.ToString());//让媒体库界面关闭
        }

        private void i9_MouseDown(object sender, MouseButtonEventArgs e)
        {
            AddToInkCanvas.AddContent(LibContentType.Video, i9.Tag.ToString(), new Point(0, 0));
            passContentClickCommandToInkCanvas(LibContentType.Video, i9.Tag.ToString());//让媒体库界面关闭
        }

        private void i10_MouseDown(object sender, MouseButtonEventArgs e)
        {
            AddToInkCanvas.AddContent(LibContentType.Video, i10.Tag.ToString(), new Point(0, 0));
            passContentClickCommandToInkCanvas(LibContentType.Video, i10.Tag.ToString());//让媒体库界面关闭
        }

        private void i11_MouseDown(object sender, MouseButtonEventArgs e)
        {
            AddToInkCanvas.AddContent(LibContentType.Video, i11.Tag.ToString(), new Point(0, 0));
            passContentClickCommandToInkCanvas(LibContentType.Video, i11.Tag.ToString());//让媒体库界面关闭
        }

        private void i12_MouseDown(object sender, MouseButtonEventArgs e)
        {
            AddToInkCanvas.AddContent(LibContentType.Video, i12.Tag.ToString(), new Point(0, 0));
            passContentClickCommandToInkCanvas(LibContentType.Video, i12.Tag.ToString());//让媒体库界面关闭
        }

        private void i13_MouseDown(object sender, MouseButtonEventArgs e)
        {
            AddToInkCanvas.AddContent(LibContentType.Video, i13.Tag.ToString(), new Point(0, 0));
            passContentClickCommandToInkCanvas(LibContentType.Video, i13.Tag.ToString());//让媒体库界面关闭
        }

        private void i14_MouseDown(object sender, MouseButtonEventArgs e)
        {
            AddToInkCanvas.AddContent(LibContentType.Video, i14.Tag.ToString(), new Point(0, 0));
            passContentClickCommandToInkCanvas(LibContentType.Video, i14.Tag.ToString());//让媒体库界面关闭
        }

        /// <summary>
        /// Every entry passes Point(0, 0), so each added video starts at the canvas origin wherever
        /// its entry sits on the page.
        /// </summary>
        private void i15_MouseDown(object sender, MouseButtonEventArgs e)
        {
            AddToInkCanvas.AddContent(LibContentType.Video, i15.Tag.ToString(), new Point(0, 0));
            passContentClickCommandToInkCanvas(LibContentType.Video, i15.Tag.ToString());//让媒体库界面关闭
        }
    }
}
