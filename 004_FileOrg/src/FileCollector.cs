using System;
using System.Windows.Forms;

/// <summary>
/// Gathers file paths under one directory into FoundPaths, then copies them into Paths so callers
/// get a fixed string array.
/// </summary>
internal sealed class FileCollector
{

    public System.Collections.ArrayList FoundPaths;
    public string[] Paths;

    /// <summary>
    /// Initializes a new instance of the <see cref="FileCollector" /> class.
    /// </summary>
    /// <param name="path">The path.</param>
    /// <param name="recursive">if set to <c>true</c> [recursive].</param>
    public FileCollector(string path, bool recursive)
    {
        // FoundPaths must exist before AddFiles runs, because AddFiles only appends to it.
        FoundPaths = new System.Collections.ArrayList();
        AddFiles(path, recursive);
        // Paths is sized after collection, so its length always equals the number of paths found.
        Paths = new string[FoundPaths.Count];
        for (int i = 0; i < FoundPaths.Count; i++)
        {
            Paths[i] = FoundPaths[i].ToString();
        }
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="FileCollector" /> class.
    /// </summary>
    /// <param name="path">The path.</param>
    /// <param name="filters">The filters.</param>
    /// <param name="recursive">if set to <c>true</c> [recursive].</param>
    /// <exception cref="Exception"></exception>
    public FileCollector(string path, string[] filters, bool recursive)
    {
        FoundPaths = new System.Collections.ArrayList();
        AddFilesByExtension(path, filters, recursive);
        Paths = new string[FoundPaths.Count];
        for (int i = 0; i < FoundPaths.Count; i++)
        {
            Paths[i] = FoundPaths[i].ToString();
        }
    }

    /// <summary>
    /// Finalizes an instance of the <see cref="FileCollector"/> class.
    /// </summary>
    ~FileCollector()
    {
        FoundPaths.Clear();
        Paths = null;
    }

    /// <summary>
    /// Adds the files.
    /// </summary>
    /// <param name="path">The path.</param>
    /// <param name="recursive">if set to <c>true</c> [recursive].</param>
    public void AddFiles(string path, bool recursive)
    {
        //Transfer all files in the current directory and, if
        //applicable, search other directories recursively
        if (System.IO.Directory.Exists(path))
        {
            // A path that does not exist adds nothing and raises no error. A directory's own files
            // are added before any of its subdirectories are visited.
            string[] files = System.IO.Directory.GetFiles(path);
            for (int i = 0; i < files.Length; i++)
            {
                FoundPaths.Add(files[i]);
            }

            string[] directories = System.IO.Directory.GetDirectories(path);
            if (recursive)
            {
                for (int i = 0; i < directories.Length; i++)
                {
                    AddFiles(directories[i], recursive);
                }
            }
        }
    }

    /// <summary>
    /// Adds the filenames.
    /// </summary>
    /// <param name="path">The path.</param>
    /// <param name="filters">The filters.</param>
    /// <param name="recursive">if set to <c>true</c> [recursive].</param>
    /// <exception cref="Exception"></exception>
    public void AddFilesByExtension(string path, string[] filters, bool recursive)
    {
        string[] allFilesList;
        if (recursive)
        {
            // Unlike AddFiles, there is no existence check here, so a missing path makes
            // Directory.GetFiles throw to the caller.
            allFilesList = System.IO.Directory.GetFiles(path, "*", System.IO.SearchOption.AllDirectories);
        }
        else
        {
            allFilesList = System.IO.Directory.GetFiles(path, "*", System.IO.SearchOption.TopDirectoryOnly);
        }
        for (int i = 0; i < allFilesList.Length; i++)
        {
            for (int j = 0; j < filters.Length; j++)
            {
                // Each filter is a plain case-insensitive suffix, so ".mp3" and "mp3" both match
                // "Song.MP3". An empty filters array adds nothing.
                if (allFilesList[i].EndsWith(filters[j], StringComparison.OrdinalIgnoreCase))
                {
                    FoundPaths.Add(allFilesList[i]);
                    // Stop at the first matching filter so a file that several filters match is
                    // added only once.
                    break;
                }
            }
        }
    }
}
