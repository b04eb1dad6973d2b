/*
 * Asks whether to print the current page or all pages and passes the answer out through
 * _printPages. A timer started on Loaded closes the window after five seconds. A button click
 * raises the event but does not close the window, so more than one choice can be sent before the
 * timer fires.
 */
namespace LPanel {
    using System;
    using System.Windows;
    using System.Windows.Threading;

    public enum PrintPages {
        PrintCurrentPage,
        PrintAllPages
    }

    public partial class Print_Dialog : Window {
        public event PassPrinterSelection _printPages;
        private DispatcherTimer timer;

        public Print_Dialog() {
            this.InitializeComponent();
            base.Loaded += new RoutedEventHandler(this.PrintDialog_Loaded);
        }

        private void btPrintAllPages_Click(object sender, RoutedEventArgs e) {
            this._printPages(PrintPages.PrintAllPages);
        }

        private void btPrintCurrentPage_Click(object sender, RoutedEventArgs e) {
            this._printPages(PrintPages.PrintCurrentPage);
        }

        private void PrintDialog_Loaded(object sender, RoutedEventArgs e) {
            this.timer = new DispatcherTimer();
            this.timer.Interval = TimeSpan.FromSeconds(5.0);
            this.timer.Tick += new EventHandler(this.timer1_Tick);
            this.timer.Start();
        }

        private void timer1_Tick(object sender, EventArgs e) {
            this.timer.Stop();
            base.Close();
        }
    }
}
