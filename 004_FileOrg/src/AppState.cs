/*
 * shared static state for the whole program: run flags, counters, the imported file lists split by
 * media kind, the organize run's statistics and the profiles' filter settings. Paths are sorted
 * into music, video and image by fixed lowercase extension tables, and "other" is whatever none of
 * the three tables claims. FilesEqual checks sizes before it reads any bytes. The filter classes
 * in Criteria are filled by reflection, either from "<field>_<member>=value" rows read through
 * ExclusionLoader or field by field from another instance of the same class.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

// The program's shared state: the listed files and their counters, the organize run's statistics,
// the filter settings of the profiles and the readers of the encrypted UFM files.
public static class AppState
{
    public delegate void ChangeHandler();

    public static bool IsRunning;
    public static bool IsRemoteRequest;
    public static bool IsRequestPending;
    public static bool IsBusy;
    public static bool OptionsShown;
    public static bool SilentMode;
    public static bool NotificationsEnabled;
    public static bool UpdateStatus;
    /// <summary>
    /// evaluated once, when the type is first initialized; true only on the NT platform with major
    /// version 5.
    /// </summary>
    public static bool IsWindowsXP = Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version.Major == 5;

    public static string MasterPath;
    public static long BytesDone;
    public static int CounterOne, CounterTwo, CounterThree, CounterFour;
    public static Bootstrapper PipeServerHost;

    // the files met by the last import or scan, and how many of each kind
    public static List<BaseFileItem> Files = new List<BaseFileItem>();
    public static int MusicCount, VideoCount, PictureCount, OtherCount;

    // the files an organize run takes, each kind after its profile's filters
    public static List<MusicFile> MusicFiles = new List<MusicFile>();
    public static List<VideoFile> VideoFiles = new List<VideoFile>();
    public static List<FileOrg.ImageFile> ImageFiles = new List<FileOrg.ImageFile>();
    public static List<FileTagLoader> OtherFiles = new List<FileTagLoader>();

    public static List<string> SourceFolders = new List<string>();
    public static List<string> UserLabels = new List<string>();
    public static List<string> KeywordHistory = new List<string>();
    public static List<string> MusicTagLines = new List<string>();
    public static List<string> ConfigFiles = new List<string>();
    public static List<string> Directories = new List<string>();
    public static List<string> DirectoryOrFiles = new List<string>();

    public static Stopwatch CopyStopwatch = new Stopwatch();
    public static Stopwatch StartupWatch = new Stopwatch();
    public static RunStats Stats = new RunStats();

    // the field, settings and value type of the filter that rejected the last file
    public static string FailedField;
    public static object FailedSettings;
    public static Type FailedType;

    /// <summary>
    /// reads Program.mainForm on every access, so it follows that field if it changes after
    /// startup.
    /// </summary>
    public static Form Core { get { return Program.mainForm; } }

    /// <summary>
    /// totals for a single organize run; Reset puts every field back to its starting value.
    /// </summary>
    public sealed class RunStats
    {
        public string MusicFolder, VideoFolder, ImageFolder, OtherFolder;
        public int MusicCount, VideoCount, ImageCount, OtherCount;
        public int CopiedCount, MovedCount, SkippedCount, DeletedCount;
        public long TotalBytes;
        public TimeSpan StartTime, EndTime;
        public List<ListViewItem> LogEntries = new List<ListViewItem>();

        public void Reset()
        {
            MusicFolder = VideoFolder = ImageFolder = OtherFolder = null;
            MusicCount = VideoCount = ImageCount = OtherCount = 0;
            CopiedCount = MovedCount = SkippedCount = DeletedCount = 0;
            TotalBytes = 0;
            StartTime = EndTime = TimeSpan.Zero;
            // the list is cleared in place rather than replaced, so any holder of a reference to
            // LogEntries sees it empty too.
            LogEntries.Clear();
        }
    }

    static readonly string[] MusicExtensions = { ".mp3", ".wma", ".ogg", ".flac", ".m4a", ".aac", ".wav", ".ape", ".mpc", ".aiff" };
    static readonly string[] VideoExtensions = { ".avi", ".mp4", ".mkv", ".wmv", ".mpg", ".mpeg", ".mov", ".flv", ".m4v", ".3gp", ".ogv", ".webm" };
    static readonly string[] ImageExtensions = { ".jpg", ".jpeg", ".png", ".gif", ".bmp", ".tif", ".tiff" };

    /// <summary>
    /// the extension is lowercased with its leading dot, so "Song.MP3" yields ".mp3" and counts as
    /// music.
    /// </summary>
    public static bool IsSupported(string path, FileOperations.MediaKind kind)
    {
        string extension = Path.GetExtension(path).ToLower();
        switch (kind)
        {
            case FileOperations.MediaKind.Music:
                return Array.IndexOf(MusicExtensions, extension) >= 0;
            case FileOperations.MediaKind.Video:
                return Array.IndexOf(VideoExtensions, extension) >= 0;
            case FileOperations.MediaKind.Image:
                return Array.IndexOf(ImageExtensions, extension) >= 0;
            case FileOperations.MediaKind.Other:
                // the complement of the three tables: a path with no extension yields "", which no
                // table holds, so it counts as other.
                return !IsSupported(path, FileOperations.MediaKind.Music) && !IsSupported(path, FileOperations.MediaKind.Video) && !IsSupported(path, FileOperations.MediaKind.Image);
        }
        // reached only for a kind value that none of the cases handles.
        return false;
    }

    // true when both files exist with the same bytes
    public static bool FilesEqual(string first, string second)
    {
        // a missing file or a size difference returns false before either file is opened.
        if (!File.Exists(first) || !File.Exists(second) || new FileInfo(first).Length != new FileInfo(second).Length)
            return false;
        using (FileStream a = File.OpenRead(first))
        using (FileStream b = File.OpenRead(second))
        {
            // both files are compared in 64 KB rounds.
            byte[] bufferA = new byte[65536], bufferB = new byte[65536];
            int read;
            while ((read = a.Read(bufferA, 0, bufferA.Length)) > 0)
            {
                // a read may return less than asked: fill the second buffer to the same length
                for (int got = 0, n; got < read; got += n)
                    if ((n = b.Read(bufferB, got, read - got)) == 0)
                        return false;
                // only the bytes filled in this round are compared; stale data past read is
                // ignored.
                for (int i = 0; i < read; i++)
                    if (bufferA[i] != bufferB[i])
                        return false;
            }
        }
        // the first stream is exhausted, and the sizes matched at the check, so every byte agreed.
        return true;
    }

    // the text values of a file's tags become words the filter boxes suggest
    public static void SetData(object tag)
    {
        // walks the tag's public fields; fields that are not strings give null through "as" and
        // are skipped, as are empty strings.
        foreach (FieldInfo field in tag.GetType().GetFields())
        {
            string word = field.GetValue(tag) as string;
            // words already in the history are not added again, and the match is case-sensitive,
            // so "Rock" and "rock" are both kept.
            if (!string.IsNullOrEmpty(word) && !KeywordHistory.Contains(word))
                KeywordHistory.Add(word);
        }
    }

    // the file type's description, as the file's extension names it
    public static string GetTypeDescription(string path)
    {
        // "photo.jpeg" gives "JPEG File"; a name with no extension, or ending in a dot, gives
        // "File".
        string extension = Path.GetExtension(path).TrimStart('.').ToUpper();
        return extension == string.Empty ? "File" : extension + " File";
    }

    public static class ImageSizer
    {
        /// <summary>
        /// the image is disposed right after its size is read, and the stream after it.
        /// </summary>
        public static Size GetImageSize(string path)
        {
            using (FileStream stream = File.OpenRead(path))
            using (Image image = Image.FromStream(stream, false, false))
            {
                return image.Size;
            }
        }
    }

    // the UFM files that FirstIntstall writes encrypted, read and written with its key and salt
    public static class ExclusionLoader
    {
        /// <summary>
        /// the same call as ReadRows.
        /// </summary>
        public static string[] ReadLicenseFile(string path)
        {
            return FirstIntstall.FileReader.LoadFilesLines(path);
        }

        public static string[] ReadRows(string path)
        {
            return FirstIntstall.FileReader.LoadFilesLines(path);
        }

        public static string[] ReadRowsIfExists(string path)
        {
            // a missing file gives an empty array instead of a call to the reader.
            return File.Exists(path) ? FirstIntstall.FileReader.LoadFilesLines(path) : new string[0];
        }

        public static void SaveRows(string path, string[] lines)
        {
            FirstIntstall.FileReader.SaveFile(path, lines);
        }
    }

    public static class Criteria
    {
        public static string MusicProfiles = string.Empty;
        public static string VideoProfiles = string.Empty;
        public static string ImageProfiles = string.Empty;
        public static string OtherProfiles = string.Empty;

        // fills the filter's fields from the profile's "<field>_<member>=value" lines
        static void Load(object filter, string file, string fieldName)
        {
            // each Load call reads the file again, so building several filters reads the profile
            // once per filter.
            string[] rows = ExclusionLoader.ReadRows(file);
            foreach (FieldInfo member in filter.GetType().GetFields())
            {
                // _fieldname takes the name passed in, never a value from the rows.
                if (member.Name == "_fieldname")
                {
                    member.SetValue(filter, fieldName);
                    continue;
                }
                // for fieldName "Year" and member "useFilter" the key is "Year_useFilter=", and a
                // row "Year_useFilter=True" sets the field to true through Convert.ChangeType.
                string key = fieldName + "_" + member.Name + "=";
                // when several rows match, the last one wins; a member with no matching row keeps
                // its initializer value.
                foreach (string row in rows)
                    if (row.StartsWith(key))
                        member.SetValue(filter, member.FieldType == typeof(DateTime) ? DateTime.Parse(row.Substring(key.Length)) : Convert.ChangeType(row.Substring(key.Length), member.FieldType));
            }
        }

        /// <summary>
        /// every public field of the target's type is read from the source, so both must be of that
        /// type.
        /// </summary>
        static void Copy(object from, object to)
        {
            foreach (FieldInfo member in to.GetType().GetFields())
                member.SetValue(to, member.GetValue(from));
        }

        public sealed class FilterSettings
        {
            public string _fieldname = string.Empty;
            public bool useFilter;
            public bool useBetween;
            public int betweenStart;
            public int betweenEnd;
            public int of;
            public int alamat;

            public FilterSettings() { }
            public FilterSettings(FilterSettings other) { Copy(other, this); }
            /// <summary>
            /// fields that no row names keep their defaults, e.g. useFilter stays false.
            /// </summary>
            public FilterSettings(string file, string fieldName) { Load(this, file, fieldName); }
        }

        public sealed class _String
        {
            public string _fieldname = string.Empty;
            public bool useFilter;
            public bool contain;
            public string contain_String = string.Empty;
            public bool unknow;

            /// <summary>
            /// the copy constructors below duplicate every public field through Copy.
            /// </summary>
            public _String() { }
            public _String(_String other) { Copy(other, this); }
            public _String(string file, string fieldName) { Load(this, file, fieldName); }
        }

        public sealed class _Bool
        {
            public string _fieldname = string.Empty;
            public string propertName = string.Empty;
            public bool useFilter;
            public bool value;

            public _Bool() { }
            public _Bool(_Bool other) { Copy(other, this); }
            /// <summary>
            /// propertName is set after Load, so it ends up equal to fieldName whatever the rows
            /// hold.
            /// </summary>
            public _Bool(string file, string fieldName) { Load(this, file, fieldName); propertName = fieldName; }
        }

        public sealed class _DateTime
        {
            public string _fieldname = string.Empty;
            public bool useFilter;
            public bool useBetween;
            /// <summary>
            /// these dates are fixed when the object is built and stay there unless a row sets
            /// them.
            /// </summary>
            public DateTime betweenStart = DateTime.Today;
            public DateTime betweenEnd = DateTime.Today;
            public DateTime of = DateTime.Today;
            public int alamat;

            public _DateTime() { }
            public _DateTime(_DateTime other) { Copy(other, this); }
            public _DateTime(string file, string fieldName) { Load(this, file, fieldName); }
        }
    }
}
