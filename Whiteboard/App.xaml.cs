using System.Windows;

namespace Whiteboard
{
    /// <summary>
    /// The program's start: it opens the main window, which sets the parts going.
    /// </summary>
    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            new MainWindow().Show();
        }
    }
}
