using System;
using System.Collections.Generic;
using System.IO;

// Writes a profile: "[name]", then one "key=value" line for each setting in the order it is set,
// stored encrypted like the installed profiles (FirstIntstall.FileReader).
public sealed class ScriptBuilder
{
    public enum ScriptKind
    {
        ReadWrite
    }

    readonly string path;
    readonly List<string> lines = new List<string>();

    public ScriptBuilder(string path, string name, ScriptKind kind)
    {
        this.path = path;
        lines.Add("[" + name + "]");
        lines.Add("Name=" + name);
    }

    public void UpdateSetting(string key, Type type, string value)
    {
        lines.Add(key + "=" + value);
    }

    public void Execute()
    {
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        FirstIntstall.FileReader.SaveFile(path, lines.ToArray());
    }

    public static object FindValue(string path, string key)
    {
        foreach (string line in AppState.ExclusionLoader.ReadRows(path))
            if (line.StartsWith(key + "="))
                return line.Substring(key.Length + 1);
        return null;
    }
}
