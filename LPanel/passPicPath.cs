/*
 * Callback type LeftPanel uses to pass a clicked thumbnail's path.
 */
namespace LPanel {
    public delegate void passPicPath(string strPath);
}
