using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using App_Path;

namespace GlobalParas
{
    /// <summary>
    /// State shared by the panels and windows of the program.
    /// </summary>
    public class publicPro
    {
        /// <summary>
        /// The saved pages that the history panel shows, deletes from, clears and prints.
        /// </summary>
        public static ObservableCollection<PicDataType> HistoryInkPic = new ObservableCollection<PicDataType>();
        /// <summary>
        /// True while a library window is showing, so the right panel opens no second one.
        /// </summary>
        public static bool ResourceWinIsOpen = false;
    }

    /// <summary>
    /// One saved page: the absolute path of its image.
    /// </summary>
    public class PicDataType
    {
        public string PicPath { get; set; }
    }

    public class GetHistoryPic
    {
        /// <summary>
        /// The pictures in the History folder beside the assemblies, sorted by name; an empty list
        /// when the folder is missing.
        /// </summary>
        public ObservableCollection<PicDataType> getHistoryPic()
        {
            ObservableCollection<PicDataType> pics = new ObservableCollection<PicDataType>();
            string folder = AppPath.ReturnPath("History");
            if (Directory.Exists(folder))
            {
                foreach (FileInfo file in new DirectoryInfo(folder).GetFiles().OrderBy(f => f.Name))
                {
                    string ext = file.Extension.ToLower();
                    if (ext == ".jpg" || ext == ".gif" || ext == ".png" || ext == ".bmp")
                    {
                        pics.Add(new PicDataType { PicPath = file.FullName });
                    }
                }
            }
            return pics;
        }
    }
}
