/*
 * Holds a list of file paths with per-category profile names, folder settings, option flags and
 * new-profile details; the constructor fills every field so a freshly built instance has no null
 * members.
 */
using System;
using System.Collections.Generic;

namespace TransferObject
{
    /// <summary>
    /// The attribute marks the type for runtime serialization, which covers all of these public
    /// fields, including the list.
    /// </summary>
    [Serializable]
    public class Item
    {
        public List<String> files;
        public String MusicProfileName;
        public String VideoProfileName;
        public String ImageProfileName;
        public String OtherProfileName;
        public String NewFolderName;
        public Boolean CleanEmptyFolder;
        public Boolean IncludeSubDirectory;
        public Boolean Exclude;
        public Boolean UseMaster;
        public Boolean QuickSort;
        // these are for profile creation
        public Boolean CreateNewProfile;
        public String CreateNewProfileType;
        public String CreateNewProfilePath;

        /// <summary>
        /// Strings start as "" rather than null and the list starts empty, so callers can append
        /// files and compare names directly.
        /// </summary>
        public Item()
        {
            files = new List<string>();
            this.CreateNewProfileType = "";
            this.CreateNewProfilePath = "";
            MusicProfileName = "";
            VideoProfileName = "";
            ImageProfileName = "";
            OtherProfileName = "";
            NewFolderName = "";
            CleanEmptyFolder = false;
            IncludeSubDirectory = false;
            Exclude = false;
            UseMaster = false;
            QuickSort = false;
        }
    }
}
