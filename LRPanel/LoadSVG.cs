/*
 * Loads an SVG file from disk into a WPF DrawingImage through SvgReader, returning null instead of
 * throwing when opening or reading fails.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.IO;

using iWiiBoardSReader;

namespace LRPanel
{
    public class LoadSVG
    {
        public DrawingImage GetSVGIcon(string fileName)
        {
            try
            {
                using (System.IO.FileStream fileStream = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                {
                    return SvgReader.Load(fileStream);
                }
            }
            catch
            {
                // Any exception from opening or reading yields null, so callers must check the
                // result before using it.
                return null;
            }
        }
    }
}
