using System;
using System.IO;
using System.Reflection;

public class BaseFileItem
{
    public string FullPath;
    public FileOperations.MediaKind Kind;
    public FileInfo Info;

    public BaseFileItem(string path, FileOperations.MediaKind kind)
    {
        FullPath = path;
        Kind = kind;
        Info = new FileInfo(path);
    }

    public string Path
    {
        get { return FullPath; }
    }

    public string realname
    {
        get { return FullPath; }
    }

    public string directoryPathText
    {
        get { return FullPath; }
    }

    public string FileName
    {
        get { return System.IO.Path.GetFileName(FullPath); }
    }

    public string Name
    {
        get { return FileName; }
    }

    public string ShortName
    {
        get { return FileName; }
    }

    public string FirstLetter
    {
        get { return FileName.Substring(0, 1); }
    }

    //without the dot: "mp3"
    public string Extension
    {
        get { return System.IO.Path.GetExtension(FullPath).TrimStart('.'); }
    }

    public string FileExtinction
    {
        get { return Extension; }
    }

    public string fileFormat
    {
        get { return Extension; }
    }

    //Reads the tags cached as "<realname>,field=value,...," in infFile + path length + ".inf"
    public bool GetData<T>(string infFile, string name, string path, ref T tag)
    {
        try
        {
            string text = File.ReadAllText(infFile + path.Length.ToString() + ".inf");
            if (!text.StartsWith(name + ","))
            {
                return false;
            }
            object data = tag;
            FieldInfo[] fs = typeof(T).GetFields();
            int pos = name.Length + 1;
            for (int i = 0; i < fs.Length; i++)
            {
                string start = fs[i].Name + "=";
                if (string.CompareOrdinal(text, pos, start, 0, start.Length) != 0)
                {
                    return false;
                }
                pos += start.Length;
                int end = i + 1 < fs.Length ? text.IndexOf("," + fs[i + 1].Name + "=", pos) : text.Length - 1;
                if (end < pos)
                {
                    return false;
                }
                fs[i].SetValue(data, Convert.ChangeType(text.Substring(pos, end - pos), fs[i].FieldType));
                pos = end + 1;
            }
            tag = (T)data;
            return true;
        }
        catch (Exception e)
        {
            return false;
        }
    }
}
