using System;

public sealed class MusicFile : BaseFileItem
{
    public MusicTag Tag;
    public bool Supported;

    public MusicFile(string path)
        : base(path, FileOperations.MediaKind.Music)
    {
        Tag = new MusicTag();
        try
        {
            using (TagLib.File file = TagLib.File.Create(path))
            {
                Tag.Title = file.Tag.Title ?? string.Empty;
                Tag.Artist = file.Tag.FirstPerformer ?? string.Empty;
                Tag.Album = file.Tag.Album ?? string.Empty;
                Tag.Genre = file.Tag.FirstGenre ?? string.Empty;
                Tag.Composer = file.Tag.FirstComposer ?? string.Empty;
                Tag.Year = (int)file.Tag.Year;
                if (file.Properties != null)
                {
                    Tag.Duration = (int)file.Properties.Duration.TotalSeconds;
                }
            }
            AppState.SetData(Tag);
            Supported = true;
        }
        catch (Exception e)
        {
            Supported = false;
        }
    }

    public class MusicTag
    {
        public string title;
        public string artist;
        public string album;
        public string genre;
        public string composer;
        public int year;
        public int durtion;

        public MusicTag()
        {
            Title = "";
            Artist = "";
            Album = "";
            Genre = "";
            Composer = "";
        }

        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        public string Artist
        {
            get { return artist; }
            set { artist = value; }
        }

        public string Album
        {
            get { return album; }
            set { album = value; }
        }

        public string Genre
        {
            get { return genre; }
            set { genre = value; }
        }

        public string Composer
        {
            get { return composer; }
            set { composer = value; }
        }

        public int Year
        {
            get { return year; }
            set { year = value; }
        }

        //seconds
        public int Duration
        {
            get { return durtion; }
            set { durtion = value; }
        }
    }
}
