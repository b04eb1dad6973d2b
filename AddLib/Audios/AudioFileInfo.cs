/*
 * Pairs an audio file's location with its name. The select control uses that name for removal and
 * copying.
 */
using System;

namespace AddLib.Audios
{
    public class AudioFileInfo
    {
        private Uri _audioFile;
        public Uri AudioFile { get => _audioFile; set => _audioFile = value; }
        private string _audioName;
        public string AudioName { get => _audioName; set => _audioName = value; }
    }
}
