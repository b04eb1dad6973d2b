/*
 * Declares enums for right-panel buttons, library content kinds and a two-state audio play flag.
 */
namespace LRPanel
{
    public enum RightPanelButtonType
    {
        Shapes,
        Pictures,
        Videos,
        Audios,
        Geometry,
        Apps
    };

    public enum LibContentType
    {
        Shape, Image, Video, Audio, GeoTools
    }

    public enum AudioPlayState
    {
        Play,
        Stop
    }
}
