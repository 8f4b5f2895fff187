using System;
using TagLib;

public sealed class VideoFile : BaseFileItem
{
    public VideoTag Tag;

    public VideoFile(string path)
        : base(path, FileOperations.MediaKind.Video)
    {
        Tag = new VideoTag();
        Tag.Format = FileExtinction;
        try
        {
            using (TagLib.File file = TagLib.File.Create(path))
            {
                Tag.Duration = (int)file.Properties.Duration.TotalSeconds;
                Tag.Width = file.Properties.VideoWidth;
                Tag.Height = file.Properties.VideoHeight;
                Tag.Bitrate = file.Properties.AudioBitrate;
                foreach (ICodec codec in file.Properties.Codecs)
                {
                    if (codec is TagLib.Mpeg.VideoHeader)
                    {
                        Tag.FrameRate = (int)Math.Round(((TagLib.Mpeg.VideoHeader)codec).VideoFrameRate);
                    }
                }
            }
            AppState.SetData(Tag);
        }
        catch (Exception e)
        {
        }
    }

    public class VideoTag
    {
        public string format;
        public int durtion;
        public int bitrate;
        public int width;
        public int height;
        public int frameRate;

        public VideoTag()
        {
            Format = "";
        }

        public string Format
        {
            get { return format; }
            set { format = value; }
        }

        //seconds
        public int Duration
        {
            get { return durtion; }
            set { durtion = value; }
        }

        //kbit/s (audio)
        public int Bitrate
        {
            get { return bitrate; }
            set { bitrate = value; }
        }

        public int Width
        {
            get { return width; }
            set { width = value; }
        }

        public int Height
        {
            get { return height; }
            set { height = value; }
        }

        public int FrameRate
        {
            get { return frameRate; }
            set { frameRate = value; }
        }
    }
}
