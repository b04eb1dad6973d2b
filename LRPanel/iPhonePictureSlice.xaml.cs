/*
 * A WPF user control that lists picture-library images on sixteen buttons named i0 to i15 and lets
 * the user either place an image or delete it. A click places the image on the ink canvas at the
 * origin through AddToInkCanvas.AddContent, then raises passContentClickCommandToInkCanvas with
 * the same type and tag. A delete handler takes the button's trimmed Tag as a file name, removes
 * that file from the library's Pictures folder, and raises RefreshWin. DisplayDeleteButton and
 * HideDeleteButton switch the delete buttons on or off for every iPhoneButton in grid1. Both
 * events are invoked directly, so a handler must be attached before any click or deletion reaches
 * them.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Shapes;
using System.IO;

namespace LRPanel
{
    /// <summary>
    /// Interaction logic for iPhonePictureSlice.xaml
    /// </summary>
    public partial class iPhonePictureSlice : UserControl, EditSlice
    {
        /// <summary>
        /// Raised after the image has been added, carrying the same content type and raw Tag that
        /// were passed to AddContent.
        /// </summary>
        public event PassContentClickCommandToInkCanvas passContentClickCommandToInkCanvas;
        /// <summary>
        /// Raised only after a library file is really deleted, so that the window can reload its
        /// pictures.
        /// </summary>
        public event Action RefreshWin;

        public iPhonePictureSlice()
        {
            // Builds the sixteen buttons and grid1 from the XAML; the Tag values the handlers read
            // must be set before any click.
            InitializeComponent();
        }
        /// <summary>
        /// The path is the Library folder plus "\\Pictures", joined with the name; for example
        /// "a.png" gives Library\Pictures\a.png. A name with no matching file does nothing and
        /// raises no refresh. Any exception is shown in a message box instead of being passed on.
        /// This covers IO or access errors and also an unsubscribed RefreshWin.
        /// </summary>
        void DeleteLib(string fileName)
        {
            try
            {
                //删除库文件
                string lib = System.IO.Path.Combine(App_Path.AppPath.ReturnPath("Library") + "\\Pictures", fileName);
                if (System.IO.File.Exists(lib))
                {
                    System.IO.File.Delete(lib);
                    RefreshWin();
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
        }
        //响应窗口的删除事件
        private void i0_DeleteButton()
        {
            // Each delete handler passes its own button's Tag, trimmed of surrounding spaces, as
            // the file name; a null Tag throws here, outside DeleteLib's try block.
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

        public void DisplayDeleteButton()
        {
            try
            {
                // The foreach casts each child of grid1 to iPhoneButton. If a child of another
                // type is reached, the InvalidCastException is swallowed and the children after it
                // keep their old state.
                foreach (iPhoneButton ib in grid1.Children)
                {
                    ib.DisplayDeleteButton();
                }
            }
            catch
            {
            }
        }
        public void HideDeleteButton()
        {
            try
            {
                // The same cast and swallow rule as DisplayDeleteButton applies, so hiding stops
                // at the first child that is not an iPhoneButton.
                foreach (iPhoneButton ib in grid1.Children)
                {
                    ib.HideDeleteButton();
                }
            }
            catch
            {
            }
        }

        #region 点击事件
        private void i0_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Unlike the delete path, the Tag is passed untrimmed, and the image is always placed
            // at (0, 0).
            AddToInkCanvas.AddContent(LibContentType.Image, i0.Tag.ToString(), new Point(0, 0));
            // The canvas is notified second, after the content has been added; an exception from
            // AddContent skips this notification.
            passContentClickCommandToInkCanvas(LibContentType.Image, i0.Tag.ToString());
        }

        private void i1_MouseDown(object sender, MouseButtonEventArgs e)
        {
            AddToInkCanvas.AddContent(LibContentType.Image, i1.Tag.ToString(), new Point(0, 0));
            passContentClickCommandToInkCanvas(LibContentType.Image, i1.Tag.ToString());
        }

        private void i2_MouseDown(object sender, MouseButtonEventArgs e)
        {

            AddToInkCanvas.AddContent(LibContentType.Image, i2.Tag.ToString(), new Point(0, 0));
            passContentClickCommandToInkCanvas(LibContentType.Image, i2.Tag.ToString());
        }

        private void i3_MouseDown(object sender, MouseButtonEventArgs e)
        {

            AddToInkCanvas.AddContent(LibContentType.Image, i3.Tag.ToString(), new Point(0, 0));
            passContentClickCommandToInkCanvas(LibContentType.Image, i3.Tag.ToString());
        }

        private void i4_MouseDown(object sender, MouseButtonEventArgs e)
        {
            AddToInkCanvas.AddContent(LibContentType.Image, i4.Tag.ToString(), new Point(0, 0));
            passContentClickCommandToInkCanvas(LibContentType.Image, i4.Tag.ToString());
        }

        private void i5_MouseDown(object sender, MouseButtonEventArgs e)
        {
            AddToInkCanvas.AddContent(LibContentType.Image, i5.Tag.ToString(), new Point(0, 0));
            passContentClickCommandToInkCanvas(LibContentType.Image, i5.Tag.ToString());
        }

        private void i6_MouseDown(object sender, MouseButtonEventArgs e)
        {
            AddToInkCanvas.AddContent(LibContentType.Image, i6.Tag.ToString(), new Point(0, 0));
            passContentClickCommandToInkCanvas(LibContentType.Image, i6.Tag.ToString());
        }

        private void i7_MouseDown(object sender, MouseButtonEventArgs e)
        {
            AddToInkCanvas.AddContent(LibContentType.Image, i7.Tag.ToString(), new Point(0, 0));
            passContentClickCommandToInkCanvas(LibContentType.Image, i7.Tag.ToString());

        }

        private void i8_MouseDown(object sender, MouseButtonEventArgs e)
        {
            AddToInkCanvas.AddContent(LibContentType.Image, i8.Tag.ToString(), new Point(0, 0));
            passContentClickCommandToInkCanvas(LibContentType.Image, i8.Tag.ToString());
        }

        private void i9_MouseDown(object sender, MouseButtonEventArgs e)
        {
            AddToInkCanvas.AddContent(LibContentType.Image, i9.Tag.ToString(), new Point(0, 0));
            passContentClickCommandToInkCanvas(LibContentType.Image, i9.Tag.ToString());
        }

        private void i10_MouseDown(object sender, MouseButtonEventArgs e)
        {
            AddToInkCanvas.AddContent(LibContentType.Image, i10.Tag.ToString(), new Point(0, 0));
            passContentClickCommandToInkCanvas(LibContentType.Image, i10.Tag.ToString());
        }

        private void i11_MouseDown(object sender, MouseButtonEventArgs e)
        {
            AddToInkCanvas.AddContent(LibContentType.Image, i11.Tag.ToString(), new Point(0, 0));
            passContentClickCommandToInkCanvas(LibContentType.Image, i11.Tag.ToString());
        }

        private void i12_MouseDown(object sender, MouseButtonEventArgs e)
        {
            AddToInkCanvas.AddContent(LibContentType.Image, i12.Tag.ToString(), new Point(0, 0));
            passContentClickCommandToInkCanvas(LibContentType.Image, i12.Tag.ToString());
        }

        private void i13_MouseDown(object sender, MouseButtonEventArgs e)
        {
            AddToInkCanvas.AddContent(LibContentType.Image, i13.Tag.ToString(), new Point(0, 0));
            passContentClickCommandToInkCanvas(LibContentType.Image, i13.Tag.ToString());
        }

        private void i14_MouseDown(object sender, MouseButtonEventArgs e)
        {
            AddToInkCanvas.AddContent(LibContentType.Image, i14.Tag.ToString(), new Point(0, 0));
            passContentClickCommandToInkCanvas(LibContentType.Image, i14.Tag.ToString());
        }

        private void i15_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // i15 is the last of the sixteen click handlers. A new button needs its own MouseDown
            // and delete handler following the same Tag pattern.
            AddToInkCanvas.AddContent(LibContentType.Image, i15.Tag.ToString(), new Point(0, 0));
            passContentClickCommandToInkCanvas(LibContentType.Image, i15.Tag.ToString());
        }
        #endregion
    }

}
