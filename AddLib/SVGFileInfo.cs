/*
 * Holds an SVG file's name and its drawing, which is null when the file could not be read.
 */
namespace AddLib
{
    public class SVGFileInfo
    {
        private System.Windows.Media.DrawingImage _svgFile;
        public System.Windows.Media.DrawingImage SVGFile { get => _svgFile; set => _svgFile = value; }
        private string _svgName;
        public string SVGName { get => _svgName; set => _svgName = value; }
    }
}
