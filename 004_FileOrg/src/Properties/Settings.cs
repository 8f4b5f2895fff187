using System.Configuration;

namespace FileOrg.Properties
{
    // The program's user settings, kept across runs; the defaults mean "not yet chosen".
    public sealed class Settings : ApplicationSettingsBase
    {
        static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting, DefaultSettingValue("")]
        public string ActiC { get { return (string)this["ActiC"]; } set { this["ActiC"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string MasterPath { get { return (string)this["MasterPath"]; } set { this["MasterPath"] = value; } }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool MasterPath_use { get { return (bool)this["MasterPath_use"]; } set { this["MasterPath_use"] = value; } }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool UseCopyOrMove { get { return (bool)this["UseCopyOrMove"]; } set { this["UseCopyOrMove"] = value; } }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool UseFolderName { get { return (bool)this["UseFolderName"]; } set { this["UseFolderName"] = value; } }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool RemoveWebsiteLinks { get { return (bool)this["RemoveWebsiteLinks"]; } set { this["RemoveWebsiteLinks"] = value; } }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool ShowResult { get { return (bool)this["ShowResult"]; } set { this["ShowResult"] = value; } }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool ShowToolbox { get { return (bool)this["ShowToolbox"]; } set { this["ShowToolbox"] = value; } }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ShowMainTip { get { return (bool)this["ShowMainTip"]; } set { this["ShowMainTip"] = value; } }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool FirstUse { get { return (bool)this["FirstUse"]; } set { this["FirstUse"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string Theme { get { return (string)this["Theme"]; } set { this["Theme"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string TagName { get { return (string)this["TagName"]; } set { this["TagName"] = value; } }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool Add_Folder_SizeMusic { get { return (bool)this["Add_Folder_SizeMusic"]; } set { this["Add_Folder_SizeMusic"] = value; } }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool Add_Folder_SizeImg { get { return (bool)this["Add_Folder_SizeImg"]; } set { this["Add_Folder_SizeImg"] = value; } }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool Add_Folder_SizeVid { get { return (bool)this["Add_Folder_SizeVid"]; } set { this["Add_Folder_SizeVid"] = value; } }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool Add_Folder_SizeOther { get { return (bool)this["Add_Folder_SizeOther"]; } set { this["Add_Folder_SizeOther"] = value; } }

        [UserScopedSetting, DefaultSettingValue("0")]
        public int Add_Folder_SizeVal { get { return (int)this["Add_Folder_SizeVal"]; } set { this["Add_Folder_SizeVal"] = value; } }
    }
}
