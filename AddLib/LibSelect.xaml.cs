using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using AddLib.Pictures;

namespace AddLib
{
    /// <summary>
    /// Interaction logic for LibSelect.xaml, the shape counterpart of PictureLibSelect.
    /// </summary>
    public partial class LibSelect : UserControl
    {
        public LibSelect()
        {
            InitializeComponent();
            Loaded += LibSelect_Loaded;
        }
        public event Action CloseLibSelect;
        public event Action UpdateParentWindow;
        /// <summary>
        /// The control registers itself first, because GetSVGFiles sets
        /// ParentWindow.listBox1.ItemsSource.
        /// </summary>
        private void LibSelect_Loaded(object sender, RoutedEventArgs e)
        {
            DataStore.ParentWindow = this;
            DataStore.GetSVGFiles();
        }
        private void btImageRemove_Click(object sender, RoutedEventArgs e)
        {
            string svgName = (sender as Button).CommandParameter as string;
            foreach (SVGFileInfo svgFileInfo in DataStore.svgFileInfo)
            {
                if (string.Compare(svgFileInfo.SVGName.Trim(), svgName.Trim()) == 0)
                {
                    DataStore.svgFileInfo.Remove(svgFileInfo);
                    listBox1.ItemsSource = DataStore.svgFileInfo;
                    break;
                }
            }
        }
        private void btExit_Click(object sender, RoutedEventArgs e)
        {
            CloseLibSelect();
        }
        /// <summary>
        /// Copies the remaining drawings into Library\Shapes next to the assembly and overwrites
        /// files with the same name. The first failing copy ends the loop, and earlier copies stay.
        /// </summary>
        private void btConfirm_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (DataStore.svgFileInfo.Count != 0)
                {
                    foreach (SVGFileInfo item in DataStore.svgFileInfo)
                    {
                        string sourceFile = Path.Combine(DataStore.FolderPath, item.SVGName);
                        string destFile = Path.Combine(PictureLibSelect.ReturnPath("Library") + "\\Shapes", item.SVGName);
                        File.Copy(sourceFile, destFile, true);
                    }
                    UpdateParentWindow();
                }
            }
            catch
            {
                MessageBox.Show("failed to add to lib");
            }
        }
    }
}
