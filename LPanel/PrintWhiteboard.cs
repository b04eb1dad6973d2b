/*
 * Prints ink pages to a printer chosen in the system print dialog, one visual per page. Each page
 * image is loaded from its absolute path, stretched over the printer's imageable area with width
 * and height swapped, and sent with a landscape ticket. Printing all pages walks the shared
 * history list and drives a WinProgressBar through IProgress. Any exception is caught and its
 * message is shown, so nothing escapes to the caller.
 */
namespace LPanel {
    using GlobalParas;
    using System;
    using System.Printing;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using System.Windows.Media.Imaging;

    public class PrintWhiteboard {
        public static void PrintCurrentPage(string imageFilePath) {
            try {
                PrintDialog dialog = new PrintDialog();
                if (dialog.ShowDialog() == true) {
                    PrintCapabilities capabilities = dialog.PrintQueue.GetPrintCapabilities(dialog.PrintTicket);
                    // Width takes the imageable height and height the width: an area 600 wide and
                    // 800 high gives an 800 by 600 rectangle, which the image is stretched to
                    // fill.
                    Size size = new Size(capabilities.PageImageableArea.ExtentHeight, capabilities.PageImageableArea.ExtentWidth);
                    // UriKind.Absolute makes a relative path throw here, which lands in the catch
                    // below.
                    BitmapImage image = new BitmapImage(new Uri(imageFilePath, UriKind.Absolute));
                    DrawingVisual visual = new DrawingVisual();
                    DrawingContext context = visual.RenderOpen();
                    context.DrawImage(image, new Rect(size));
                    // Close ends the drawing; until then the visual has no content to print.
                    context.Close();
                    // The landscape setting is made after the size is measured, so it does not
                    // change the rectangle above.
                    dialog.PrintTicket.PageOrientation = PageOrientation.Landscape;
                    dialog.PrintVisual(visual, "iWiiBoard Print" + DateTime.Now.ToShortDateString());
                }
            } catch (Exception exception) {
                MessageBox.Show(exception.Message);
            }
        }

        public static void PrintAllPages() {
            WinProgressBar bar = null;
            try {
                PrintDialog dialog = new PrintDialog();
                if (dialog.ShowDialog() == true) {
                    PrintCapabilities capabilities = dialog.PrintQueue.GetPrintCapabilities(dialog.PrintTicket);
                    Size size = new Size(capabilities.PageImageableArea.ExtentHeight, capabilities.PageImageableArea.ExtentWidth);
                    dialog.PrintTicket.PageOrientation = PageOrientation.Landscape;
                    // The bar's maximum is the page count, so the bar closes itself on the last
                    // page's progress call.
                    bar = new WinProgressBar(publicPro.HistoryInkPic.Count);
                    IProgress iProgress = bar;
                    bar.Topmost = true;
                    bar.Show();
                    int pageNumber = 0;
                    foreach (PicDataType page in publicPro.HistoryInkPic) {
                        pageNumber++;
                        BitmapImage image = new BitmapImage(new Uri(page.PicPath, UriKind.Absolute));
                        DrawingVisual visual = new DrawingVisual();
                        DrawingContext context = visual.RenderOpen();
                        context.DrawImage(image, new Rect(size));
                        context.Close();
                        // Each page is sent as its own print job, named by its 1-based number.
                        dialog.PrintVisual(visual, "iWiiBoard Print Page" + pageNumber.ToString());
                        // Pauses two seconds on the calling thread after every page before the bar
                        // advances.
                        System.Threading.Thread.Sleep(2000);
                        iProgress.ProgressEvents();
                    }
                    // With no pages the bar never reaches its maximum of zero.
                    if (pageNumber == 0) {
                        bar.Close();
                    }
                }
            } catch (Exception exception) {
                // bar is still null when the failure comes before it is created, for example in
                // the print dialog or capabilities query.
                if (bar != null) {
                    bar.Close();
                }
                MessageBox.Show(exception.Message);
            }
        }
    }
}
