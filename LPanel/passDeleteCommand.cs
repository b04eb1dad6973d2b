/*
 * Callback type that receives a picture path string.
 */
namespace LPanel {
    public delegate void passDeleteCommand(string strPath);

}
