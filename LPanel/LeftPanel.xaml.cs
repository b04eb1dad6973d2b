/*
 * Shows the saved ink page history as a slide-out list and turns its buttons into actions on those
 * pages. The list is bound to the shared publicPro.HistoryInkPic, which is read when the control
 * loads; clearing and deleting change that shared list only after a confirmation window raises its
 * event. Clicking a thumbnail passes its path out through _passpic. Printing opens Print_Dialog,
 * and its choice goes to PrintWhiteboard.
 */
namespace LPanel {
    using ChildWins;
    using GlobalParas;
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media.Animation;

    public partial class LeftPanel : UserControl {
        /// <summary>
        /// Raised with the clicked thumbnail's path; an empty path is not passed on.
        /// </summary>
        public event passPicPath _passpic;
        /// <summary>
        /// Raised at the start of every delete click, and after the user confirms a clear.
        /// </summary>
        public event Action clearBgInkBG;
        /// <summary>
        /// Static, so one instance is shared by every LeftPanel in the process; the click handler
        /// overwrites only its PicPath.
        /// </summary>
        private static PicDataType currentSelectItem = new PicDataType();
        private bool isListBoxExpanded = false;

        public LeftPanel() {
            this.InitializeComponent();
            // Runs the collapse storyboard at once, so the list starts hidden and
            // IsListBoxExpanded starts false.
            this.ShowListBox(false);
            base.Loaded += new RoutedEventHandler(this.LeftPanel_Loaded);
        }

        private void Button_Click(object sender, RoutedEventArgs e) {
            // The button's CommandParameter holds the path and its DataContext the list item, so
            // clicking a thumbnail also selects that item in the list.
            string path = (string) ((Button) sender).CommandParameter;
            this.myList.SelectedItem = ((Button) sender).DataContext;
            // The path is stored even when empty. Delete and Print take the selected item, which
            // the click has just set.
            currentSelectItem.PicPath = path;
            if (!string.IsNullOrEmpty(path)) {
                this._passpic(path);
            }
        }

        private void ChangeListboxScroll(object sender, ScrollChangedEventArgs e) {
        }

        private void ClearImages_Click(object sender, RoutedEventArgs e) {
            winMessageBox confirmBox = new winMessageBox(Languages.Resource.Strings.WarnMessage_emptyInk, 2);
            confirmBox._emptyPic += () => {
                // Raised only once the user confirms, and without a null check.
                this.clearBgInkBG();
                publicPro.HistoryInkPic.Clear();
            };
            confirmBox.Topmost = true;
            confirmBox.Show();
        }

        private void deleteImages_Click(object sender, RoutedEventArgs e) {
            // Raised before the selection check and the confirmation, so it fires even when
            // nothing is selected or no confirmation follows.
            this.clearBgInkBG();
            string selectedPath = string.Empty;
            if (this.myList.SelectedIndex >= 0) {
                selectedPath = ((PicDataType) this.myList.SelectedItem).PicPath;
            }
            if (!string.IsNullOrEmpty(selectedPath)) {
                winMessageBox confirmBox = new winMessageBox(Languages.Resource.Strings.WarnMessage_deleteInk, 1);
                confirmBox._deletePic += delegate {
                    foreach (PicDataType page in publicPro.HistoryInkPic) {
                        // Paths are compared after Trim, so a stored path with stray spaces still
                        // matches; only the first match is removed.
                        if (page.PicPath.Trim() == selectedPath.Trim()) {
                            publicPro.HistoryInkPic.Remove(page);
                            // Stopping right after Remove keeps the loop from going on over the
                            // collection it has just changed.
                            break;
                        }
                    }
                    // Assigning the same collection again would not change the property, so
                    // clearing it first makes the list rebind and show the removal.
                    this.myList.ItemsSource = null;
                    this.myList.ItemsSource = publicPro.HistoryInkPic;
                };
                confirmBox.Topmost = true;
                confirmBox.Show();
            }
        }

        private void GetPicHistory() {
            // Replaces the shared list with a fresh instance; anything still holding the old
            // instance keeps the old contents.
            publicPro.HistoryInkPic = new GetHistoryPic().getHistoryPic();
            this.myList.ItemsSource = publicPro.HistoryInkPic;
        }

        private void LeftPanel_Loaded(object sender, RoutedEventArgs e) {
            // Loaded can fire again when the control re-enters the visual tree, and each time the
            // history is read anew.
            this.GetPicHistory();
        }

        private void Printer_Click(object sender, RoutedEventArgs e) {
            Print_Dialog dialog = new Print_Dialog();
            // The dialog closes itself after five seconds, so this handler runs only for a choice
            // made within that time.
            dialog._printPages += p => {
                switch (p) {
                    case PrintPages.PrintCurrentPage: {
                        // The selected item is the page that is printed, whether a thumbnail
                        // click or the keyboard selected it.
                        if (this.myList.SelectedIndex >= 0) {
                            string imageFilePath = ((PicDataType) this.myList.SelectedItem).PicPath;
                            PrintWhiteboard.PrintCurrentPage(imageFilePath);
                            break;
                        }
                        wMessageBox messageBox = new wMessageBox(Languages.Resource.Strings.z_pleaseSelectPage);
                        messageBox.Topmost = true;
                        messageBox.Show();
                        break;
                    }
                    case PrintPages.PrintAllPages:
                        PrintWhiteboard.PrintAllPages();
                        break;

                    default:
                        return;
                }
            };
            dialog.Topmost = true;
            dialog.Show();
        }

        public void ShowListBox(bool show) {
            if (show) {
                (this.FindResource("MoveListRight") as Storyboard).Begin(this);
                this.IsListBoxExpanded = true;
            } else {
                (this.FindResource("MoveListLeft") as Storyboard).Begin(this);
                this.IsListBoxExpanded = false;
            }
        }

        private void thumbClicked(object sender, MouseButtonEventArgs e) {
            if (this.IsListBoxExpanded) {
                this.ShowListBox(false);
            } else {
                this.ShowListBox(true);
            }
        }

        private void WriteView_Click(object sender, RoutedEventArgs e) {
        }

        /// <summary>
        /// Records which storyboard ran last, not whether the animation has finished; thumbClicked
        /// toggles on this value.
        /// </summary>
        public bool IsListBoxExpanded {
            get {
                return this.isListBoxExpanded;
            }
            set {
                this.isListBoxExpanded = value;
            }
        }
    }
}
