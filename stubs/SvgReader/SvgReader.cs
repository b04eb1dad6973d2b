// Stand-in for the SVG reader library that AddLib's DataStore and LRPanel's LoadSVG import, which
// no package registry serves. It draws the basic SVG shapes: path, rect, circle, ellipse, line,
// polyline and polygon, also inside g, with fill, stroke and stroke-width from attributes or the
// style attribute.
using System.Globalization;
using System.IO;
using System.Windows;
using System.Windows.Media;
using System.Xml.Linq;

namespace iWiiBoardSReader
{
    public static class SvgReader
    {
        /// <summary>
        /// Reads an SVG document into a DrawingImage, one GeometryDrawing per shape in one
        /// DrawingGroup. Throws when the stream holds no SVG document.
        /// </summary>
        public static DrawingImage Load(Stream stream)
        {
            XElement root = XDocument.Load(stream).Root;
            if (root.Name.LocalName != "svg")
            {
                throw new InvalidDataException("The stream holds no SVG document.");
            }
            DrawingGroup group = new DrawingGroup();
            AddShapes(root, group);
            return new DrawingImage(group);
        }

        private static void AddShapes(XElement parent, DrawingGroup group)
        {
            foreach (XElement element in parent.Elements())
            {
                if (element.Name.LocalName == "g")
                {
                    AddShapes(element, group);
                    continue;
                }
                Geometry geometry = ToGeometry(element);
                if (geometry == null)
                {
                    continue;
                }
                // SVG fills with black unless told otherwise, and strokes only when told to.
                Brush fill = ToBrush(Paint(element, "fill") ?? "black");
                Brush stroke = ToBrush(Paint(element, "stroke"));
                string width = Paint(element, "stroke-width");
                Pen pen = stroke == null ? null : new Pen(stroke, width == null ? 1 : ToNumber(width));
                group.Children.Add(new GeometryDrawing(fill, pen, geometry));
            }
        }

        private static Geometry ToGeometry(XElement e)
        {
            switch (e.Name.LocalName)
            {
                case "path":
                    // WPF's path markup reads SVG path data; F0 and F1 set the fill rule.
                    return Geometry.Parse((Paint(e, "fill-rule") == "evenodd" ? "F0 " : "F1 ") + (string)e.Attribute("d"));
                case "rect":
                    return new RectangleGeometry(new Rect(Number(e, "x"), Number(e, "y"), Number(e, "width"), Number(e, "height")), Number(e, "rx"), Number(e, "ry"));
                case "circle":
                    return new EllipseGeometry(new Point(Number(e, "cx"), Number(e, "cy")), Number(e, "r"), Number(e, "r"));
                case "ellipse":
                    return new EllipseGeometry(new Point(Number(e, "cx"), Number(e, "cy")), Number(e, "rx"), Number(e, "ry"));
                case "line":
                    return new LineGeometry(new Point(Number(e, "x1"), Number(e, "y1")), new Point(Number(e, "x2"), Number(e, "y2")));
                case "polyline":
                    return Geometry.Parse("F1 M " + (string)e.Attribute("points"));
                case "polygon":
                    return Geometry.Parse("F1 M " + (string)e.Attribute("points") + " Z");
                default:
                    return null;
            }
        }

        /// <summary>
        /// A presentation value of the element or of the nearest group around it: the style
        /// attribute first, then the attribute of that name; null when none sets it.
        /// </summary>
        private static string Paint(XElement element, string name)
        {
            for (XElement e = element; e != null; e = e.Parent)
            {
                foreach (string declaration in ((string)e.Attribute("style") ?? "").Split(';'))
                {
                    string[] pair = declaration.Split(':');
                    if (pair.Length == 2 && pair[0].Trim() == name)
                    {
                        return pair[1].Trim();
                    }
                }
                string value = (string)e.Attribute(name);
                if (value != null)
                {
                    return value.Trim();
                }
            }
            return null;
        }

        private static Brush ToBrush(string paint)
        {
            if (paint == null || paint == "none")
            {
                return null;
            }
            return (Brush)new BrushConverter().ConvertFromInvariantString(paint);
        }

        private static double Number(XElement e, string name)
        {
            string value = (string)e.Attribute(name);
            return value == null ? 0 : ToNumber(value);
        }

        private static double ToNumber(string value)
        {
            return double.Parse(value.Replace("px", ""), CultureInfo.InvariantCulture);
        }
    }
}
