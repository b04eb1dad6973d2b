/*
 * Shows printing progress, which advances one step for each IProgress.ProgressEvents call; the
 * window closes once the value reaches its maximum. With a maximum of 3, the third call resets the
 * value to 0 and closes the window.
 */
namespace LPanel {
    using System;
    using System.Windows;

    public interface IProgress {
         void ProgressEvents();
    }

    public partial class WinProgressBar : Window, IProgress {
        private double ProgressMax = 0.0;

        public WinProgressBar(double progressmax) {
            this.InitializeComponent();
            this.ProgressMax = progressmax;
            this.PrintProgress.Value = 0.0;
            this.PrintProgress.Maximum = this.ProgressMax;
        }

        void IProgress.ProgressEvents() {
            this.PrintProgress.Value += 1.0;
            if (this.PrintProgress.Value >= this.ProgressMax) {
                this.PrintProgress.Value = 0.0;
                base.Close();
            }
        }
    }
}
