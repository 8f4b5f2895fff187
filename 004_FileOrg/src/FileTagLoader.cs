/*
 * Builds a metadata record for one file path and hands it to AppState. The constructor fills an
 * OtherTag through SetData and passes it to AppState.SetData. IsLoaded becomes false if either
 * call throws. SetData reads each field in its own try block, so a failure leaves only that field
 * at its fallback.
 */
using System;
using DevExpress.XtraEditors;
using System.IO;
using Microsoft.Win32;
using System.Windows.Forms;

public sealed class FileTagLoader : BaseFileItem
{
    public OtherTag Tag;
    public bool IsLoaded;
    public FileTagLoader(string path)
        : base(path, FileOperations.MediaKind.Other)
    {
        // Assumed true up front. Only the catch below clears it, so callers can test IsLoaded
        // after construction.
        IsLoaded = true;

        bool nullError = false;

        Tag = new OtherTag();
        string[] data = { Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + StringLookup.Get(-259618662) };

        try
        {
            if (!nullError)
            {
                Tag = SetData(path);
                AppState.SetData(Tag);
            }
        }
        catch (Exception e)
        {
            // Tag keeps the empty record if SetData threw, or SetData's result if only
            // AppState.SetData threw.
            IsLoaded = false;
        }
    }
    private OtherTag SetData(string uri)
    {
        OtherTag data = new OtherTag();
        //FolderName
        try
        {
            // Takes Parent.Name of directoryPathText. If this throws, for example when the folder
            // is a drive root and Parent is null, FolderName stays null.
            data.FolderName = new DirectoryInfo(directoryPathText).Parent.Name;
        }
        catch (Exception e)
        {
        }
        //CreatingDate
        try
        {
            data.CreatingDate = new FileInfo(uri).CreationTime;
        }
        catch (Exception e)
        {
            data.Format = "Can not Check";
        }
        try
        {
            data.Format = fileFormat;

        }
        catch (Exception e)
        {
            data.Format = "Can not Check";
        }
        //Type
        try
        {
            data.type = AppState.GetTypeDescription(uri);
        }
        catch (Exception e)
        {
            data.Type = string.Empty;
        }
        return data;
    }
    /// <summary>
    /// Plain value holder. Each property wraps the public lower-case field of the same name, so
    /// SetData may write either one; it uses both Format and type.
    /// </summary>
    public class OtherTag
    {
        public string format;
        public DateTime creatingDate;
        public int size;
        public string folderName;
        public string type;

        public OtherTag()
        {
        }

        public string Format
        {
            get { return format; }
            set { format = value; }
        }

        public DateTime CreatingDate
        {
            get { return creatingDate; }
            set { creatingDate = value; }
        }

        public int Size
        {
            get { return size; }
            set { size = value; }
        }

        public string FolderName
        {
            get { return folderName; }
            set { folderName = value; }
        }

        public string Type
        {
            get { return type; }
            set { type = value; }
        }

    }
}
