/*
 * Backs a panel of sixteen library shape entries, i0 to i15, whose Tag strings are used as file
 * names in the library's Shapes folder. A click handler first passes an entry's Tag to
 * AddToInkCanvas.AddContent as LibContentType.Shape at the origin, then raises
 * passContentClickCommandToInkCanvas with the same type and Tag. A delete handler trims the Tag
 * and hands it to DeleteLib, which removes the file and raises RefreshWin once it is gone.
 * DisplayDeleteButton and HideDeleteButton switch the delete control on the iPhoneButton children
 * of grid1.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using System.Windows.Ink;
using System.IO;
using App_Path;

namespace LRPanel
{
    public partial class iPhoneSlice : UserControl, LRPanel.EditSlice
    {
        /// <summary>
        /// Invoked after every entry click without a null check, so a subscriber must be attached
        /// before the user clicks any entry.
        /// </summary>
        public event PassContentClickCommandToInkCanvas passContentClickCommandToInkCanvas;
        /// <summary>
        /// Raised only from DeleteLib, and only after a file was actually deleted; nothing fires
        /// when the file did not exist.
        /// </summary>
        public event Action RefreshWin;
        public iPhoneSlice()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Resolves fileName against the Shapes subfolder of the library path and deletes it if
        /// present; a missing file is a silent no-op with no refresh and no message.
        /// </summary>
        private void DeleteLib(string fileName)  
        {
            // All failures, from a locked file to a missing RefreshWin handler, are shown, as in
            // the audio panel.
            try
            {
                // The separator before Shapes is appended by hand, and Path.Combine then adds the
                // file name: with library path L and fileName star.xaml the target is
                // L\Shapes\star.xaml.
                string path = System.IO.Path.Combine(AppPath.ReturnPath("Library") + @"\Shapes", fileName);
                if (File.Exists(path))
                {
                    File.Delete(path);        
                    // Runs only after a successful delete. If it throws, the file stays deleted
                    // and the catch shows the error.
                    RefreshWin();
                }
            }
            catch (Exception er)
            {
                MessageBox.Show(er.ToString());
            }
        }


        /// <summary>
        /// Trims the Tag, so a Tag of " star.xaml " deletes star.xaml, while the click handlers
        /// pass it untrimmed. A null Tag makes ToString throw here, outside DeleteLib's catch. The
        /// other fifteen delete handlers repeat this for their own element.
        /// </summary>
        private void i0_DeleteButton() {
            DeleteLib(i0.Tag.ToString().Trim());
        }

        private void i1_DeleteButton() {
            DeleteLib(i1.Tag.ToString().Trim());

        }

        private void i2_DeleteButton() {
            DeleteLib(i2.Tag.ToString().Trim());
        }

        private void i3_DeleteButton() {
            DeleteLib(i3.Tag.ToString().Trim());
        }

        private void i4_DeleteButton() {
            DeleteLib(i4.Tag.ToString().Trim());
        }

        private void i5_DeleteButton() {
            DeleteLib(i5.Tag.ToString().Trim());
        }

        private void i6_DeleteButton() {
            DeleteLib(i6.Tag.ToString().Trim());
        }

        private void i7_DeleteButton() {
            DeleteLib(i7.Tag.ToString().Trim());
        }

        private void i8_DeleteButton() {
            DeleteLib(i8.Tag.ToString().Trim());
        }

        private void i9_DeleteButton() {
            DeleteLib(i9.Tag.ToString().Trim());
        }

        private void i10_DeleteButton() {
            DeleteLib(i10.Tag.ToString().Trim());
        }

        private void i11_DeleteButton() {
            DeleteLib(i11.Tag.ToString().Trim());
        }


        private void i12_DeleteButton() {
            DeleteLib(i12.Tag.ToString().Trim());
        }

        private void i13_DeleteButton() {
            DeleteLib(i13.Tag.ToString().Trim());
        }

        private void i14_DeleteButton() {
            DeleteLib(i14.Tag.ToString().Trim());
        }

        private void i15_DeleteButton() {
            DeleteLib(i15.Tag.ToString().Trim());
        }
        /// <summary>
        /// AddContent runs first and the event only after it returns, so subscribers see the shape
        /// already added; if AddContent throws, the event is not raised. All sixteen click handlers
        /// follow this order.
        /// </summary>
        private void i0_iPhoneButtonClick() {
            AddToInkCanvas.AddContent(LibContentType.Shape, i0.Tag.ToString(), new Point(0, 0));
            passContentClickCommandToInkCanvas(LibContentType.Shape, i0.Tag.ToString());
        }

        private void i1_iPhoneButtonClick() {
            AddToInkCanvas.AddContent(LibContentType.Shape, i1.Tag.ToString(), new Point(0, 0));
            passContentClickCommandToInkCanvas(LibContentType.Shape, i1.Tag.ToString());
        }

        private void i2_iPhoneButtonClick() {
            AddToInkCanvas.AddContent(LibContentType.Shape, i2.Tag.ToString(), new Point(0, 0));
            passContentClickCommandToInkCanvas(LibContentType.Shape, i2.Tag.ToString());
        }

        private void i3_iPhoneButtonClick() {
            AddToInkCanvas.AddContent(LibContentType.Shape, i3.Tag.ToString(), new Point(0, 0));
            passContentClickCommandToInkCanvas(LibContentType.Shape, i3.Tag.ToString());
        }

        private void i4_iPhoneButtonClick() {
            AddToInkCanvas.AddContent(LibContentType.Shape, i4.Tag.ToString(), new Point(0, 0));
            passContentClickCommandToInkCanvas(LibContentType.Shape, i4.Tag.ToString());
        }

        private void i5_iPhoneButtonClick() {
            AddToInkCanvas.AddContent(LibContentType.Shape, i5.Tag.ToString(), new Point(0, 0));
            passContentClickCommandToInkCanvas(LibContentType.Shape, i5.Tag.ToString());
        }

        private void i6_iPhoneButtonClick() {
            AddToInkCanvas.AddContent(LibContentType.Shape, i6.Tag.ToString(), new Point(0, 0));
            passContentClickCommandToInkCanvas(LibContentType.Shape, i6.Tag.ToString());
        }

        private void i7_iPhoneButtonClick() {
            AddToInkCanvas.AddContent(LibContentType.Shape, i7.Tag.ToString(), new Point(0, 0));
            passContentClickCommandToInkCanvas(LibContentType.Shape, i7.Tag.ToString());
        }

        private void i8_iPhoneButtonClick() {
            AddToInkCanvas.AddContent(LibContentType.Shape, i8.Tag.ToString(), new Point(0, 0));
            passContentClickCommandToInkCanvas(LibContentType.Shape, i8.Tag.ToString());
        }

        private void i9_iPhoneButtonClick() {
            AddToInkCanvas.AddContent(LibContentType.Shape, i9.Tag.ToString(), new Point(0, 0));
            passContentClickCommandToInkCanvas(LibContentType.Shape, i9.Tag.ToString());
        }

        private void i10_iPhoneButtonClick() {
            AddToInkCanvas.AddContent(LibContentType.Shape, i10.Tag.ToString(), new Point(0, 0));
            passContentClickCommandToInkCanvas(LibContentType.Shape, i10.Tag.ToString());
        }

        private void i11_iPhoneButtonClick() {
            AddToInkCanvas.AddContent(LibContentType.Shape, i11.Tag.ToString(), new Point(0, 0));
            passContentClickCommandToInkCanvas(LibContentType.Shape, i11.Tag.ToString());
        }

        private void i12_iPhoneButtonClick() {
            AddToInkCanvas.AddContent(LibContentType.Shape, i12.Tag.ToString(), new Point(0, 0));
            passContentClickCommandToInkCanvas(LibContentType.Shape, i12.Tag.ToString());
        }

        private void i13_iPhoneButtonClick() {
            AddToInkCanvas.AddContent(LibContentType.Shape, i13.Tag.ToString(), new Point(0, 0));
            passContentClickCommandToInkCanvas(LibContentType.Shape, i13.Tag.ToString());
        }

        private void i14_iPhoneButtonClick() {
            AddToInkCanvas.AddContent(LibContentType.Shape, i14.Tag.ToString(), new Point(0, 0));
            passContentClickCommandToInkCanvas(LibContentType.Shape, i14.Tag.ToString());
        }

        private void i15_iPhoneButtonClick() {
            AddToInkCanvas.AddContent(LibContentType.Shape, i15.Tag.ToString(), new Point(0, 0));
            passContentClickCommandToInkCanvas(LibContentType.Shape, i15.Tag.ToString());
        }

        /// <summary>
        /// The foreach casts each child of grid1 to iPhoneButton. A child of another type throws
        /// InvalidCastException, which the empty catch swallows, so the loop stops there and the
        /// children after it keep their current state.
        /// </summary>
        public void DisplayDeleteButton() {
            try {
                foreach (iPhoneButton i in grid1.Children) {                 
                    i.DisplayDeleteButton();
                }
            }
            catch { }
        }
        /// <summary>
        /// Same loop as DisplayDeleteButton but hiding the control, with the same silent stop at
        /// the first child that is not an iPhoneButton.
        /// </summary>
        public void HideDeleteButton() {
            try {
                foreach (iPhoneButton i in grid1.Children) {
                    i.HideDeleteButton();
                }
            }
            catch { }
        }

    }
}
