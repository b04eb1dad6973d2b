/*
 * Pairs a decoded picture, which is null if decoding failed, with the file name that removal and
 * copying use.
 */
using System.Windows.Media.Imaging;

namespace AddLib.Pictures
{
    public class PictureFileInfo
    {
        private BitmapImage _pictureFile;
        public BitmapImage PictureFile { get => _pictureFile; set => _pictureFile = value; }
        private string _pictureName;
        public string PictureName { get => _pictureName; set => _pictureName = value; }
    }
}
