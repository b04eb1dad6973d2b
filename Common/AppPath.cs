using System.IO;
using System.Reflection;

namespace App_Path
{
    public class AppPath
    {
        /// <summary>
        /// The folder of that name beside the assembly; for example, C:\App\Common.dll gives
        /// C:\App\Library.
        /// </summary>
        public static string ReturnPath(string FolderName)
        {
            string path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            return Path.Combine(path, FolderName);
        }
    }
}
