/*
 * Backs a panel of sixteen library audio entries, i0 to i15, whose Tag strings are used as file
 * names in the library's Audios folder. A mouse-down on an entry passes its Tag to
 * AddToInkCanvas.AddContent as LibContentType.Audio at the origin, then raises
 * passContentClickCommandToInkCanvas with the same type and Tag. A delete handler trims the Tag
 * and hands it to DeleteLib, which deletes the file under Audios and raises RefreshWin once it is
 * gone. DisplayDeleteButton and HideDeleteButton switch the delete control on the
 * iPhoneAudioButton children of grid1.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Shapes;
using System.Windows.Ink;
using System.IO;
using App_Path;

namespace LRPanel.iPhoneSliceControls {
    public partial class iPhoneAudioSlice : UserControl, LRPanel.EditSlice {


        /// <summary>
        /// Invoked without a null check after every mouse-down, so a subscriber must be attached
        /// before the user presses any entry.
        /// </summary>
        public event PassContentClickCommandToInkCanvas passContentClickCommandToInkCanvas;
        /// <summary>
        /// Raised only from DeleteLib, after File.Delete returns; because that call sits inside the
        /// try, an exception from a handler is shown by the same message box as a delete failure.
        /// </summary>
        public event Action RefreshWin;

        public iPhoneAudioSlice() {
            InitializeComponent();
        }


        /// <summary>
        /// Rooted at the Audios subfolder: with library path L and fileName beep.wav the target is
        /// L\Audios\beep.wav. When the file does not exist nothing happens, not even a refresh.
        /// </summary>
        private void DeleteLib(string fileName) {
            try {
                string path = System.IO.Path.Combine(AppPath.ReturnPath("Library") + @"\Audios", fileName);
                if (File.Exists(path)) {
                    // RefreshWin follows the delete so the refresh runs only once the file is
                    // gone; if File.Delete throws, no refresh is raised.
                    File.Delete(path);
                    RefreshWin();
                }
            } catch(Exception er) {
                // Every failure, such as a locked file or denied access, is shown to the user as
                // the full exception text.
                MessageBox.Show(er.ToString());
            }
        }


        /// <summary>
        /// Trims i0's Tag so surrounding whitespace cannot make File.Exists miss the file. ToString
        /// on a null Tag throws here, outside DeleteLib's try. The other fifteen delete handlers
        /// repeat this for their own element.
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
        /// Each child of grid1 is cast to iPhoneAudioButton. The first child of another type throws
        /// InvalidCastException, the empty catch swallows it, and the children after it keep their
        /// old state.
        /// </summary>
        public void DisplayDeleteButton() {
            try {
                foreach (iPhoneAudioButton i in grid1.Children) {
                    i.DisplayDeleteButton();
                }
            }
            catch { }
        }
        /// <summary>
        /// Same loop as DisplayDeleteButton but hiding the control, with the same silent stop at a
        /// child of another type.
        /// </summary>
        public void HideDeleteButton() {
            try {
                foreach (iPhoneAudioButton i in grid1.Children) {
                    i.HideDeleteButton();
                }
            }
            catch { }
        }

        /// <summary>
        /// Neither sender nor e is read, so the content added depends only on i0's Tag, not on
        /// which mouse button was pressed or where.
        /// </summary>
        private void i0_MouseDown(object sender, MouseButtonEventArgs e) {
           
            // AddContent runs before the event is raised, so subscribers see the audio already
            // added; if AddContent throws, the event is skipped. The Tag is passed untrimmed,
            // unlike in the delete handlers.
            AddToInkCanvas.AddContent(LibContentType.Audio, i0.Tag.ToString(), new Point(0, 0));
            passContentClickCommandToInkCanvas(LibContentType.Audio, i0.Tag.ToString());
        }

        private void i1_MouseDown(object sender, MouseButtonEventArgs e) {
          
            AddToInkCanvas.AddContent(LibContentType.Audio, i1.Tag.ToString(), new Point(0, 0));
            passContentClickCommandToInkCanvas(LibContentType.Audio, i1.Tag.ToString());
        }

        private void i2_MouseDown(object sender, MouseButtonEventArgs e) {
          
            AddToInkCanvas.AddContent(LibContentType.Audio, i2.Tag.ToString(), new Point(0, 0));
            passContentClickCommandToInkCanvas(LibContentType.Audio, i2.Tag.ToString());
        }

        private void i3_MouseDown(object sender, MouseButtonEventArgs e) {
          
            AddToInkCanvas.AddContent(LibContentType.Audio,i3.Tag.ToString(), new Point(0, 0));
            passContentClickCommandToInkCanvas(LibContentType.Audio, i3.Tag.ToString());
        }

        private void i4_MouseDown(object sender, MouseButtonEventArgs e) {
           
            AddToInkCanvas.AddContent(LibContentType.Audio, i4.Tag.ToString(), new Point(0, 0));
            passContentClickCommandToInkCanvas(LibContentType.Audio, i4.Tag.ToString());
        }

        private void i5_MouseDown(object sender, MouseButtonEventArgs e) {
           
            AddToInkCanvas.AddContent(LibContentType.Audio, i5.Tag.ToString(), new Point(0, 0));
            passContentClickCommandToInkCanvas(LibContentType.Audio, i5.Tag.ToString());
        }

        private void i6_MouseDown(object sender, MouseButtonEventArgs e) {
           
            AddToInkCanvas.AddContent(LibContentType.Audio, i6.Tag.ToString(), new Point(0, 0));
            passContentClickCommandToInkCanvas(LibContentType.Audio, i6.Tag.ToString());
        }

        private void i7_MouseDown(object sender, MouseButtonEventArgs e) {
           
            AddToInkCanvas.AddContent(LibContentType.Audio, i7.Tag.ToString(), new Point(0, 0));
            passContentClickCommandToInkCanvas(LibContentType.Audio, i7.Tag.ToString());
        }

        private void i8_MouseDown(object sender, MouseButtonEventArgs e) {
          
            AddToInkCanvas.AddContent(LibContentType.Audio, i8.Tag.ToString(), new Point(0, 0));
            passContentClickCommandToInkCanvas(LibContentType.Audio, i8.Tag.ToString());
        }

        private void i9_MouseDown(object sender, MouseButtonEventArgs e) {
            
            AddToInkCanvas.AddContent(LibContentType.Audio, i9.Tag.ToString(), new Point(0, 0));
            passContentClickCommandToInkCanvas(LibContentType.Audio,i9.Tag.ToString());
        }

        private void i10_MouseDown(object sender, MouseButtonEventArgs e) {
           
            AddToInkCanvas.AddContent(LibContentType.Audio, i10.Tag.ToString(), new Point(0, 0));
            passContentClickCommandToInkCanvas(LibContentType.Audio, i10.Tag.ToString());
        }

        private void i11_MouseDown(object sender, MouseButtonEventArgs e) {
           
            AddToInkCanvas.AddContent(LibContentType.Audio, i11.Tag.ToString(), new Point(0, 0));
            passContentClickCommandToInkCanvas(LibContentType.Audio, i11.Tag.ToString());
        }

        private void i12_MouseDown(object sender, MouseButtonEventArgs e) {
           
            AddToInkCanvas.AddContent(LibContentType.Audio, i12.Tag.ToString(), new Point(0, 0));
            passContentClickCommandToInkCanvas(LibContentType.Audio, i12.Tag.ToString());
        }

        private void i13_MouseDown(object sender, MouseButtonEventArgs e) {
            
            AddToInkCanvas.AddContent(LibContentType.Audio, i13.Tag.ToString(), new Point(0, 0));
            passContentClickCommandToInkCanvas(LibContentType.Audio, i13.Tag.ToString());
        }

        private void i14_MouseDown(object sender, MouseButtonEventArgs e) {
            
            AddToInkCanvas.AddContent(LibContentType.Audio, i14.Tag.ToString(), new Point(0, 0));
            passContentClickCommandToInkCanvas(LibContentType.Audio, i14.Tag.ToString());
        }

        private void i15_MouseDown(object sender, MouseButtonEventArgs e) {
           
            AddToInkCanvas.AddContent(LibContentType.Audio, i15.Tag.ToString(), new Point(0, 0));
            passContentClickCommandToInkCanvas(LibContentType.Audio, i15.Tag.ToString());
        }


    }
}
