/*
 * Adds a shell context menu for selected files and folders that passes organize, quick-sort and
 * profile-creation requests to a separate desktop application. OnInitialize reads the install
 * folder and a load flag from installtion.txt under the roaming AppData UFM folder. StartProcess
 * then finds the running application by the id saved in process.txt, or launches it, and stores
 * its id in the shared static ProcessId. OnGetMenuItems tags each item with a verb and the list of
 * selected paths; OnExecuteMenuItem matches that verb and builds a TransferObject.Item, serialized
 * with BinaryFormatter for a loading window or a named pipe.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using LogicNP.EZShellExtensions;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Collections.Generic;
using System.Security.Cryptography;
using ContextMenu;

namespace shellext
{
    /// <summary>
    /// The Guid is the COM class id used when the type is registered, and TargetExtension attaches
    /// the menu to all file system objects rather than to one file type.
    /// </summary>
    [Guid("FC710BF5-9B8A-4F74-AD2F-5F59838B2C12"),
    ComVisible(true),
    TargetExtension("AllFileSystemObjects", false)]
    public class ContextMenuExtension9 : ContextMenuExtension
    {
        /// <summary>
        /// Overwritten in OnInitialize with the first line of installtion.txt; OnGetMenuItems loads
        /// ShellIcon.png from it and StartProcess launches the executable from it.
        /// </summary>
        public static string Folder = @"M:\teste\FileOrg\FileOrg\bin\Debug";

        public static AppModule.InterProcessComm.IInterProcessConnection clientConnection = null;
        /// <summary>
        /// Filled only by CreateExcludesItems, which must run before ExcItemsPass reads it.
        /// </summary>
        List<string> ExcItems;

        /// <summary>
        /// Zero until StartProcess finds or starts the application; it forms the pipe name in the
        /// Exclude branch and is passed to SettingWindow.
        /// </summary>
        public static int ProcessId = 0;
        public ContextMenuExtension9()
			: base()
		{ }

        ///////////////////////////////////////////////
        protected override bool OnInitialize()
        {
            // Any failure while reading the settings file or starting the application makes
            // initialization return false, reporting failure to the base class.
            try
            {
                
                Folder = DeskBand1.AppliactionFolder;
                string[] TempFolder = System.IO.File.ReadAllLines(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\UFM\\" + "\\installtion.txt");
                // Only paths longer than three characters lose a trailing backslash, so a drive
                // root such as "C:\" keeps it while "D:\Apps\UFM\" becomes "D:\Apps\UFM".
                if (TempFolder[0].Length > 3)
                {
                    if (TempFolder[0].EndsWith("\\"))
                    {
                        TempFolder[0] = TempFolder[0].Remove(TempFolder[0].Length - 1, 1);
                    }
                }
                Folder = TempFolder[0];
                if (System.IO.File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\UFM\\installtion.txt"))
                {
                    // The third line (index 2) must parse with Convert.ToBoolean; "False" stops
                    // the menu from loading, and a missing line or unparsable text throws into the
                    // outer catch.
                    string[] lines = System.IO.File.ReadAllLines(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\UFM\\installtion.txt");
                    bool LoadMenu = Convert.ToBoolean(lines[2]);
                    if (LoadMenu == false)
                    {
                        return false;
                    }
                }
                try
                {
                    // Initialization succeeds only if the application is found running or starts,
                    // because a throwing StartProcess returns false here.
                    StartProcess();
                }
                catch (Exception)
                {

                    return false;
                }
                return true;
            }
            catch (Exception)
            {

                return false;
            }

        }
        /// <summary>
        /// Reads the decrypted lines of ExcPaths\Paths.txt through FileReader.LoadFilesLines, so
        /// each entry is one excluded path compared exactly by ExcItemsPass.
        /// </summary>
        public void CreateExcludesItems()
        {
            ExcItems = new List<string>();
            ExcItems.AddRange(FileReader.LoadFilesLines(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\UFM" + "\\Settings\\" + "ExcPaths\\Paths.txt"));

        }
        /// <summary>
        /// Walks up from the given path one parent at a time and returns false as soon as the path
        /// or any ancestor is in ExcItems. For "C:\a\b" with "C:\a" listed, "C:\a\b" is not found,
        /// the call recurses to "C:\a", which matches, and the result is false.
        /// </summary>
        public bool ExcItemsPass(string path)
        {
            // A three-character path such as "C:\" is treated as the drive root and ends the
            // recursion with true.
            if (path.Length == 3)
                return true;
            if (ExcItems.Contains(path))
                return false;

            return ExcItemsPass(Path.GetDirectoryName(path));
        }
        /// <summary>
        /// Called when a context menu item should be added to the context menu. This method
        /// may be called multiple times so the extension can support multiple menu items.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnGetMenuItems(GetMenuitemsEventArgs e)
        {
            var separator = e.Menu.AddItem("Separator");
            separator.Separator = true;
            bool OneFile = false;
            // OneFile decides below whether the folder-only "Create Profile" submenu is offered.
            if (TargetFiles.Length == 1)
            {
                OneFile = true;
            }
            else
            {
                OneFile = false;
            }
            WrteText(Folder);
            List<string> Paths = new List<string>();
            // One list instance is shared as the Tag of every item, so the handler receives the
            // same selected paths whichever item is clicked.
            Paths.AddRange(TargetFiles);
            var quickOrganize = e.Menu.AddItem("Quick Organize");
            quickOrganize.HasSubMenu = false;

            quickOrganize.SetBitmap((Bitmap)Image.FromFile(Path.Combine(Folder, "ShellIcon.png")));
            // Verb strings are the only link to OnExecuteMenuItem, which compares them exactly or
            // by prefix, so any rename must change both places.
            quickOrganize.Verb = "QuickSort";
            quickOrganize.Tag = Paths;

            var fileManager = e.Menu.AddItem("File Manager");
            fileManager.HasSubMenu = true;
            fileManager.SetBitmap((Bitmap)Image.FromFile(Path.Combine(Folder, "ShellIcon.png")));

            var fa = fileManager.SubMenu.AddItem("Orginize All Files");
            var s = fileManager.SubMenu.AddItem("");
            s.Separator = true;
            var fm = fileManager.SubMenu.AddItem("Orginize Music Files");
            var fi = fileManager.SubMenu.AddItem("Orginize Image Files");
            var fv = fileManager.SubMenu.AddItem("Orginize Video Files");
            var fo = fileManager.SubMenu.AddItem("Orginize Other Files");


            fm.Verb = "OrgNizeItemM";
            fv.Verb = "OrgNizeItemV";
            fi.Verb = "OrgNizeItemI";
            fo.Verb = "OrgNizeItemO";
            fa.Verb = "OrgNizeItemA";

            fa.Tag = Paths;
            // Each type item receives one sub-item per saved profile file of that type.
            CreateProfiles(ref fm, "Music", Paths);
            CreateProfiles(ref fv, "Video", Paths);
            CreateProfiles(ref fi, "Image", Paths);
            CreateProfiles(ref fo, "Other", Paths);


            var s_1 = fileManager.SubMenu.AddItem("Separator");
            s_1.Separator = true;
            var cls = fileManager.SubMenu.AddItem("Clear Empty Folders");
            cls.Verb = "ClearEmpteryFolders";
            cls.Tag = Paths;
            /////////////////
            if (OneFile && Directory.Exists(TargetFiles[0]))
            {

                var createProfile = e.Menu.AddItem("Create Profile for this folder");
                createProfile.HasSubMenu = true;
                createProfile.SetBitmap((Bitmap)Image.FromFile(Path.Combine(Folder, "ShellIcon.png")));
                var cnm = createProfile.SubMenu.AddItem("Create Music Profile");
                cnm.Verb = "CreateProfileM";
                cnm.Tag = Paths;
                var cni = createProfile.SubMenu.AddItem("Create Image Profile");
                cni.Verb = "CreateProfileI";
                cni.Tag = Paths;

                var cnv = createProfile.SubMenu.AddItem("Create Video Profile");
                cnv.Verb = "CreateProfileV";
                cnv.Tag = Paths;

                var cno = createProfile.SubMenu.AddItem("Create Others Profile");
                cno.Verb = "CreateProfileO";
                cno.Tag = Paths;


            }

            var sep_1 = e.Menu.AddItem("Separator");
            sep_1.Separator = true;


        }

        /// <summary>
        /// Lists the *.txt files in the matching AppData UFM Profile folder (Musics, Images, Videos
        /// or Other) and adds one sub-item per file. The verb is a six-character prefix plus the
        /// file name without extension, so Profile\Musics\Jazz.txt becomes item "Jazz" with verb
        /// "Music_Jazz". Directory.GetFiles throws if the folder is missing, and an unknown kind
        /// adds nothing.
        /// </summary>
        private void CreateProfiles(ref ShellMenuItem item, string kind, List<string> Paths)
        {
            if (kind == "Music")
            {
                item.HasSubMenu = true;
                WrteText(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\UFM" + "\\Profile\\Musics\\");
                string[] Profiles = Directory.GetFiles(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\UFM" + "\\Profile\\Musics\\", "*.txt");
                for (int i = 0; i < Profiles.Length; i++)
                {
                    var name = Path.GetFileNameWithoutExtension(Profiles[i]);
                    var musicitem = item.SubMenu.AddItem(Path.GetFileNameWithoutExtension(Profiles[i]));
                    musicitem.Tag = Paths;
                    musicitem.Verb = "Music_" + name;
                }
            }
            if (kind == "Image")
            {
                item.HasSubMenu = true;
                string[] Profiles = Directory.GetFiles(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\UFM" + "\\Profile\\Images\\", "*.txt");
                for (int i = 0; i < Profiles.Length; i++)
                {
                    var name = Path.GetFileNameWithoutExtension(Profiles[i]);
                    var musicitem = item.SubMenu.AddItem(Path.GetFileNameWithoutExtension(Profiles[i]));
                    musicitem.Tag = Paths;
                    musicitem.Verb = "Image_" + name;
                }
            }
            if (kind == "Video")
            {
                item.HasSubMenu = true;
                string[] Profiles = Directory.GetFiles(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\UFM" + "\\Profile\\Videos\\", "*.txt");
                for (int i = 0; i < Profiles.Length; i++)
                {
                    var name = Path.GetFileNameWithoutExtension(Profiles[i]);
                    var musicitem = item.SubMenu.AddItem(Path.GetFileNameWithoutExtension(Profiles[i]));
                    musicitem.Tag = Paths;
                    musicitem.Verb = "Video_" + name;
                }
            }
            if (kind == "Other")
            {
                item.HasSubMenu = true;
                string[] Profiles = Directory.GetFiles(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\UFM" + "\\Profile\\Other\\", "*.txt");
                for (int i = 0; i < Profiles.Length; i++)
                {
                    var name = Path.GetFileNameWithoutExtension(Profiles[i]);
                    var musicitem = item.SubMenu.AddItem(Path.GetFileNameWithoutExtension(Profiles[i]));
                    musicitem.Tag = Paths;
                    musicitem.Verb = "Other_" + name;
                }
            }
        }
        public static void WrteText(string text)
        {
        }

        /// <summary>
        /// Serializes the whole object graph with BinaryFormatter into a memory buffer and returns
        /// its bytes; Serialize throws if any object in the graph is not serializable.
        /// </summary>
        public byte[] ObjectToByteArray(Object _Object)
        {

            using (
                 System.IO.MemoryStream _MemoryStream = new System.IO.MemoryStream())
            {
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter _BinaryFormatter

                            = new System.Runtime.Serialization.Formatters.Binary

                                .BinaryFormatter();



                _BinaryFormatter.Serialize(_MemoryStream, _Object);

                return _MemoryStream.ToArray();

            }

        }
        /// <summary>
        /// Called when a context menu item is being executed. You should perform the 
        /// task for the menu item in this method.
        /// </summary>
        /// <param name="e"></param>
        protected override bool OnExecuteMenuItem(ExecuteItemEventArgs e)
        {

            // The checks below are separate ifs rather than else-ifs; the verbs set in
            // OnGetMenuItems have distinct prefixes, so at most one branch matches a given verb.
            string name = e.MenuItem.Verb;
            if (e.MenuItem.Verb == "QuickSort")
            {
                // Quick sort travels as a Music request whose profile name is the marker "qs",
                // which SendFile turns into the QuickSort flag.
                SendFile("qs", e.MenuItem.Tag as List<string>, "Music");
            }
            if (name.StartsWith("CreateProfileM"))
            {
                // This literal is the marker SendFile compares against to request a new profile;
                // both strings must stay identical.
                SendFile("sdsusaudauweNewPRofilesafs", e.MenuItem.Tag as List<string>, "Music");
            }
            if (name.StartsWith("CreateProfileI"))
            {
                SendFile("sdsusaudauweNewPRofilesafs", e.MenuItem.Tag as List<string>, "Image");
            }
            if (name.StartsWith("CreateProfileV"))
            {
                SendFile("sdsusaudauweNewPRofilesafs", e.MenuItem.Tag as List<string>, "Video");
            }
            if (name.StartsWith("CreateProfileO"))
            {
                SendFile("sdsusaudauweNewPRofilesafs", e.MenuItem.Tag as List<string>, "Other");
            }

            if (name.StartsWith("Music_"))
            {
                // Every profile verb prefix ("Music_", "Image_", "Video_", "Other_") is six
                // characters, so removing six characters leaves the profile name, e.g.
                // "Music_Jazz" gives "Jazz".
                string proname = name.Remove(0, 6);
                SendFile(proname, e.MenuItem.Tag as List<string>, "Music");
            }
            if (name.StartsWith("Image_"))
            {
                string proname = name.Remove(0, 6);
                SendFile(proname, e.MenuItem.Tag as List<string>, "Image");
            }
            if (name.StartsWith("Video_"))
            {
                string proname = name.Remove(0, 6);
                SendFile(proname, e.MenuItem.Tag as List<string>, "Video");
            }
            if (name.StartsWith("Other_"))
            {
                string proname = name.Remove(0, 6);
                SendFile(proname, e.MenuItem.Tag as List<string>, "Other");
            }
            if (e.MenuItem.Verb == "Exclude")
            {
                for (int i = 0; i < 1; i++)
                {
                    AppModule.InterProcessComm.IInterProcessConnection _clientConnection = null;
                    try
                    {
                        TransferObject.Item CEitem = new TransferObject.Item();
                        CEitem.Exclude = true;
                        ContextMenuExtension9.WrteText("Passed 0");
                        ContextMenuExtension9.WrteText(e.MenuItem.Tag.ToString());
                        CEitem.files.Add(e.MenuItem.Tag.ToString());

                        try
                        {
                            // The pipe name joins "FileOrgNizer" with the application's process id
                            // on the local machine ".", so it only reaches the instance whose id
                            // StartProcess recorded.
                            _clientConnection = new AppModule.NamedPipes.ClientPipeConnection("FileOrgNizer" + ProcessId, ".");

                            _clientConnection.Connect();
                        }
                        catch (Exception)
                        {
                            // Connect is tried up to three times, with a five-second blocking wait
                            // before each retry; if the last attempt fails, the write below throws
                            // and the outer catch handles it.
                            System.Threading.Thread.CurrentThread.Join(5000);
                            try
                            {
                                _clientConnection.Connect();
                            }
                            catch (Exception)
                            {
                                System.Threading.Thread.CurrentThread.Join(5000);
                                try
                                {
                                    _clientConnection.Connect();
                                }
                                catch (Exception)
                                {

                                }
                            }

                        }
                        // The item is serialized and written to the pipe, and the connection is
                        // closed before the settings window opens.
                        byte[] bytes = ObjectToByteArray(CEitem);
                        _clientConnection.WriteBytes(bytes);
                        _clientConnection.Close();
                        SettingWindow sw = new SettingWindow();
                        sw.Show();
                    }
                    catch (Exception ex)
                    {
                        ContextMenuExtension9.WrteText(ex.Message);
                    }
                }

            }
            if (e.MenuItem.Verb == "OrgNizeItemA")
            {
                SettingWindow nw = new SettingWindow(e.MenuItem.Tag, "A", ProcessId);
                nw.Show();
            }
            if (e.MenuItem.Verb == "ClearEmpteryFolders")
            {
                DirectoryScanForm DirCleaner = new DirectoryScanForm(e.MenuItem.Tag as List<string>);
                DirCleaner.Show();
            }

            // Every verb, handled or not, ends with false.
            return false;
        }
        /// <summary>
        /// Packs the selected paths into a TransferObject.Item with IncludeSubDirectory set and
        /// hands its serialized bytes to a Loading window. The profile argument is either a profile
        /// name, "qs" for quick sort, or the new-profile marker. Type picks which profile-name
        /// field is filled and the one-letter CreateNewProfileType (M, I, V or O); an unrecognized
        /// Type leaves both unset.
        /// </summary>
        private void SendFile(string profile, List<string> files, string Type)
        {
            try
            {
                TransferObject.Item item = new TransferObject.Item();
                // A null list, as when a Tag is not a List<string>, throws here and reaches the
                // message box in the outer catch.
                item.files.AddRange(files.ToArray());

                item.IncludeSubDirectory = true;
                if (profile == "sdsusaudauweNewPRofilesafs")
                {
                    item.CreateNewProfile = true;
                    // The new profile is based on the first selected path only, which
                    // OnGetMenuItems guarantees is the single selected directory.
                    item.CreateNewProfilePath = files[0];
                }
                if (profile == "qs")
                {
                    item.QuickSort = true;
                }
                switch (Type)
                {
                    case "Music":
                        item.MusicProfileName = profile;
                        item.CreateNewProfileType = "M";
                        break;
                    case "Image":
                        item.ImageProfileName = profile;
                        item.CreateNewProfileType = "I";
                        break;
                    case "Video":
                        item.VideoProfileName = profile;
                        item.CreateNewProfileType = "V";
                        break;
                    case "Other":
                        item.OtherProfileName = profile;
                        item.CreateNewProfileType = "O";
                        break;
                    default:
                        break;
                }
                // Failures while building or showing the loading window are swallowed here, so no
                // message box appears for them.
                try
                {
                    ContextMenua.Loading Pw = new ContextMenua.Loading();
                    byte[] bytes = ObjectToByteArray(item);
                    Pw.load(bytes);
                    Pw.Show();
                }
                catch (Exception)
                {
                }
                WrteText("process id = " + ProcessId);
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show("Context Menu Problem = " + e.Message);
            }
        }
        /// <summary>
        /// Reuses a running instance when possible: process.txt under AppData UFM holds an id, and
        /// 0 or 1 count as no instance. A match needs both the same id and the expected process
        /// name, so a recycled id owned by another program is ignored. Otherwise it launches the
        /// executable in Folder with the argument "RunAsShell" and records the new id.
        /// </summary>
        public static void StartProcess()
        {
            int IdFound = -1;
            try
            {
                // A missing file or non-numeric text throws into the catch below, which leaves
                // IdFound at -1 and falls through to launching a new process.
                int processid = Convert.ToInt32(System.IO.File.ReadAllText(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\UFM" + "\\" + "process.txt"));
                if (processid != 0 && processid != 1)
                {
                    foreach (var process in Process.GetProcesses())
                    {
                        if (process.Id == processid)
                        {
                            if (process.ProcessName == "Ultra File Manager")
                            {
                                WrteText(process.ProcessName + "==" + process.Id);
                                IdFound = processid;
                                ProcessId = IdFound;
                                break;
                            }

                        }
                    }
                }

            }
            catch (Exception ex)
            {
                WrteText(ex.Message);
            }
            if (IdFound != -1)
            {
                return;
            }
            Process p = new Process();
            ProcessStartInfo pinfo = new ProcessStartInfo(Path.Combine(Folder, "Ultra File Manager.exe"));

            // With UseShellExecute false, the path is started directly as an executable rather
            // than through a shell association.
            pinfo.UseShellExecute = false;
            p.StartInfo = pinfo;
            try
            {
                pinfo.Arguments = "RunAsShell";
                p.Start();
            }
            catch (Exception Ex)
            {
                // On a failed start ProcessId keeps its previous value and the exception is not
                // rethrown, so OnInitialize still returns true.
                System.Windows.Forms.MessageBox.Show(Ex.Message);
                WrteText("Problem = " + Ex.Message);
                return;
            }
            WrteText("Process Id is " + p.Id);
            if (!Directory.Exists(Folder))
                Directory.CreateDirectory(Folder);
            IdFound = p.Id;
            ProcessId = p.Id;
        }
        private string GetOperatingSystemName()
        {
            string osName = null;

            OperatingSystem os = System.Environment.OSVersion;

            // Version 6.1 is the Windows 7 kernel version; every other version yields "MM".
            if (os.Version.Minor == 1 && os.Version.Major == 6)
            {
                osName = "Windows 7";
            }

            else
            {
                osName = "MM";
            }

            return osName;
        }




        ////////////////////////////////////////////
        protected override void OnMeasureMenuItem(EZSMeasureItemEventArgs e)
        {
            // The chained assignment sets both width and height to 150.
            e.ItemHeight = e.ItemWidth = 150;
        }


        /// <summary>
        /// Registers a file type based extension.
        /// </summary>
        /// <param name="t"></param>
        [ComRegisterFunction]
        public static void Register(Type t)
        {
            // Runs during COM registration and registers this class through the EZShellExtensions
            // helper, using the class type rather than the passed-in t.
            RegisterExtension(typeof(ContextMenuExtension9));

        }

        /// <summary>
        /// Unregisters a file type based extension.
        /// </summary>
        /// <param name="t"></param>
        [ComUnregisterFunction]
        public static void UnRegister(Type t)
        {
            // Runs during COM unregistration and reverses Register for the same class.
            UnRegisterExtension(typeof(ContextMenuExtension9));

        }
    }
}
