/*
 * Checks getHistoryPic against a real History folder beside the test assembly and deletes the
 * folder afterwards.
 */
using System.IO;
using System.Linq;
using App_Path;
using GlobalParas;
using Xunit;

public class CommonTests
{
    [Fact]
    public void HistoryListsItsPicturesByNameWithAbsolutePaths()
    {
        string history = AppPath.ReturnPath("History");
        Directory.CreateDirectory(history);
        try
        {
            foreach (var name in new[] { "b.png", "notes.txt", "a.JPG", "c.bmp", "d.gif" })
            {
                // Empty files are enough, since only names and extensions are read.
                File.WriteAllText(Path.Combine(history, name), "");
            }
            var paths = new GetHistoryPic().getHistoryPic().Select(p => p.PicPath).ToArray();
            // notes.txt is skipped, a.JPG is kept because the extension is lowercased, and it
            // comes first by name.
            Assert.Equal(new[] { "a.JPG", "b.png", "c.bmp", "d.gif" }.Select(n => Path.Combine(history, n)), paths);
            Assert.True(paths.All(Path.IsPathRooted));
        }
        finally
        {
            Directory.Delete(history, true);
        }
        // With the folder gone, the result is an empty list.
        Assert.Empty(new GetHistoryPic().getHistoryPic());
    }
}
