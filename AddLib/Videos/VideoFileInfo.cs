/*
 * Pairs a video's absolute Uri with the file name that removal and copying use.
 */
using System;

namespace AddLib.Videos
{
    public class VideoFileInfo
    {
        private Uri _videoFile;
        public Uri VideoFile { get => _videoFile; set => _videoFile = value; }
        private string _videoName;
        public string VideoName { get => _videoName; set => _videoName = value; }
    }
}
