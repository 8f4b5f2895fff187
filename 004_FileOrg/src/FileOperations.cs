using System;

public static class FileOperations
{
    public enum MediaKind
    {
        None,
        Music,
        Video,
        Image,
        Other
    }

    public enum CopyMoveMode
    {
        Copy,
        Move,
        Delete
    }

    public sealed class FileItem
    {
        public string Source;
        public string Destination;

        public FileItem(string source, string destination)
        {
            Source = source;
            Destination = destination;
        }

        public override bool Equals(object obj)
        {
            FileItem item = obj as FileItem;
            return item != null && item.Source == Source && item.Destination == Destination;
        }

        public override int GetHashCode()
        {
            return (Source ?? string.Empty).GetHashCode() ^ (Destination ?? string.Empty).GetHashCode();
        }
    }

    public sealed class PathPair
    {
        public string Folder;
        public string FileList;
    }
}

//CopyFileEx: the values the progress routine returns (PROGRESS_CONTINUE ...)
public enum CopyProgressResult
{
    Continue = 0,
    Cancel = 1,
    Stop = 2,
    Quiet = 3
}

//CopyFileEx: dwCopyFlags (COPY_FILE_FAIL_IF_EXISTS ...)
[Flags]
public enum CopyFileOptions
{
    None = 0,
    FailIfExists = 1,
    Restartable = 2,
    OpenSourceForWrite = 4,
    AllowDecryptedDestination = 8
}
