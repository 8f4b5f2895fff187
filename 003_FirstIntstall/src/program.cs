/*
 * Prepares a first run on Windows by gathering the install folders of registered software from the
 * registry, plus a set of shell folders and fixed-drive volume folders, into one path list. It
 * then registers a shell extension through a helper tool and writes settings and profile files
 * under the roaming application data UFM folder. Main runs its numbered steps in a fixed order,
 * each in its own try block, so a failing step appends a message to Errors and the next step still
 * runs. The path list Unicalist is built in Steps 1, 5 and 7 and written out in Step 8. Files
 * saved through FileReader.SaveFile are AES-encrypted with a key derived from the executable's
 * directory, while installtion.txt stays plain text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;

namespace FirstIntstall
{
    /// <summary>
    /// Holds the console entry point and the registry query it relies on; it keeps no state between
    /// calls.
    /// </summary>
    class Program
    {
        /// <summary>
        /// Any recorded error ends the run with exit code 1 after printing the collected messages,
        /// but a step never stops the steps after it.
        /// </summary>
        static void Main(string[] args)
        {
            Console.WriteLine("Step 1");

            // Called outside any try, so an exception from the registry read ends the program
            // before any step runs.
            string[] list = Getinstalledsoftware();
            // Paths in insertion order; the Contains checks in Steps 1 and 5 keep exact duplicates
            // out, and the comparison is case-sensitive, so "C:\App" and "c:\app" both stay.
            List<string> Unicalist = new List<string>();
            string Errors = "";
            try
            {


                try
                {
                    try
                    {
                        for (int i = 0; i < list.Length; i++)
                        {
                            try
                            {
                                // Slots for uninstall keys lacking DisplayName or InstallLocation
                                // are null, and Trim on them throws, so the empty catch below
                                // skips those entries and no null reaches Unicalist.
                                if (list[i].Trim() != null)
                                {
                                    // Whitespace-only locations are dropped here, but the
                                    // untrimmed original is what gets stored, so "C:\Tool " keeps
                                    // its trailing space.
                                    if (list[i].Trim() != "")
                                    {
                                        if (!Unicalist.Contains(list[i]))
                                        {
                                            Unicalist.Add(list[i]);
                                        }
                                    }

                                }
                            }
                            catch (Exception)
                            {


                            }
                        }
                    }
                    catch (Exception)
                    {

                    }
                }
                catch (Exception e)
                {

                    Console.WriteLine("Itsalled Path _" + e.Message + "_____");
                    Errors = Errors + "Itsalled Path _" + e.Message + "_____";
                }

            }
            catch (Exception)
            {

            }

            // CreateText creates each file or empties an existing one, and Close releases the
            // handle at once. These run outside any try and before Step 8 creates the UFM folder,
            // so that folder must already exist or the program stops here.
            File.CreateText(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\UFM\CurrentState.txt").Close();
            File.CreateText(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\UFM\process.txt").Close();


            try
            {

                Console.WriteLine("Step 3");
                string exePath = System.Windows.Forms.Application.ExecutablePath;
                ProcessStartInfo si = new ProcessStartInfo();
                si.UseShellExecute = true;

                si.WorkingDirectory = Environment.CurrentDirectory;
                // The registration tool and the DLL are both looked up beside the running
                // executable, not in the working directory.
                si.FileName = Path.GetDirectoryName(exePath) + "\\" + "RegisterExtensionDotNet20_x86.exe";
                string dllPath = Path.GetDirectoryName(exePath) + "\\" + "ContextMenua.dll";
                // ConvertFromUtf32(34) is a double quote, so a path with spaces stays one
                // argument: an executable in C:\My App gives -i "C:\My App\ContextMenua.dll".
                si.Arguments = "-i " + Char.ConvertFromUtf32(34) + dllPath + Char.ConvertFromUtf32(34);
                si.WindowStyle = ProcessWindowStyle.Hidden;
                Process proc;
                // Blocks until the tool exits; its exit code is not read, so only a failure to
                // start the process reaches Errors.
                proc = Process.Start(si);
                proc.WaitForExit();


            }
            catch (Exception e)
            {
                // Messages are joined with underscore runs instead of newlines, so all errors
                // print as one line at the end.
                Errors = Errors + "Registering _" + e.Message + "_____";
            }
            try
            {
                Console.WriteLine("Step 5");
                string temp;
                // GetFolderPath returns an empty string for a folder with no path on this system;
                // the Contains check lets such an empty entry in once.
                temp = Environment.GetFolderPath(Environment.SpecialFolder.Programs);
                if (!Unicalist.Contains(temp))
                {
                    Unicalist.Add(temp);
                }
                temp = Environment.GetFolderPath(Environment.SpecialFolder.Templates);
                if (!Unicalist.Contains(temp))
                {
                    Unicalist.Add(temp);
                }
                temp = Environment.GetFolderPath(Environment.SpecialFolder.System);
                if (!Unicalist.Contains(temp))
                {
                    Unicalist.Add(temp);
                }
                temp = Environment.GetFolderPath(Environment.SpecialFolder.Startup);
                if (!Unicalist.Contains(temp))
                {
                    Unicalist.Add(temp);
                }
                temp = Environment.GetFolderPath(Environment.SpecialFolder.StartMenu);
                if (!Unicalist.Contains(temp))
                {
                    Unicalist.Add(temp);
                }
                temp = Environment.GetFolderPath(Environment.SpecialFolder.SendTo);
                if (!Unicalist.Contains(temp))
                {
                    Unicalist.Add(temp);
                }
                temp = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
                if (!Unicalist.Contains(temp))
                {
                    Unicalist.Add(temp);
                }
                temp = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                if (!Unicalist.Contains(temp))
                {
                    Unicalist.Add(temp);
                }
                temp = Environment.GetFolderPath(Environment.SpecialFolder.InternetCache);
                if (!Unicalist.Contains(temp))
                {
                    Unicalist.Add(temp);
                }
                temp = Environment.GetFolderPath(Environment.SpecialFolder.History);
                if (!Unicalist.Contains(temp))
                {
                    Unicalist.Add(temp);
                }
                temp = Environment.GetFolderPath(Environment.SpecialFolder.Cookies);
                if (!Unicalist.Contains(temp))
                {
                    Unicalist.Add(temp);
                }
                temp = Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles);
                if (!Unicalist.Contains(temp))
                {
                    Unicalist.Add(temp);
                }
                temp = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                if (!Unicalist.Contains(temp))
                {
                    Unicalist.Add(temp);
                }
                // ApplicationData is already present from the check above, so this pass adds
                // nothing.
                temp = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                if (!Unicalist.Contains(temp))
                {
                    Unicalist.Add(temp);
                }

                try
                {
                    Console.WriteLine("Step 7");
                    // Fixed drives only; removable, network and optical drives are skipped.
                    DriveInfo[] drives = DriveInfo.GetDrives();


                    for (int i = 0; i < drives.Length; i++)
                    {
                        if (drives[i].DriveType == DriveType.Fixed)
                        {
                            try
                            {
                                // RootDirectory prints as "C:\", giving "C:\System Volume
                                // Information\". It is added only when the folder exists and
                                // without a duplicate check, and the inner try lets one drive fail
                                // without skipping the rest.
                                if (Directory.Exists(drives[i].RootDirectory + @"System Volume Information\"))
                                {
                                    Unicalist.Add(drives[i].RootDirectory + @"System Volume Information\");
                                }
                            }
                            catch (Exception)
                            {

                            }
                        }
                    }

                }
                catch (Exception)
                {
                }
            }
            catch (Exception e)
            {
                // One try covers Steps 5 and 7, but Step 7 has its own empty catch, so only a Step
                // 5 failure is recorded here.
                Errors = Errors + "Createing Paths _" + e.Message + "_____";

            }

            try
            {
                Console.WriteLine("Step 8");
                // Written only when absent, so later runs keep the first run's directory and
                // timestamp.
                if (!File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\UFM\info.txt"))
                {
                    // The only place the UFM folder is created; it does nothing when the folder
                    // exists.
                    Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\UFM\");
                    string[] lines2 = new string[2];
                    lines2[1] = DateTime.Now.ToString();
                    lines2[0] = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
                    // SaveFile joins the lines with "\r\n" and encrypts them with a key derived
                    // from the executable directory, so reading the file back works only from that
                    // same directory.
                    FileReader.SaveFile(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\UFM\info.txt", lines2);
                }


                // Plain-text file of three lines: executable directory, "installed", "True";
                // created only when missing.
                if (!File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\UFM\installtion.txt"))
                {
                    string[] installation = new string[3];
                    installation[0] = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
                    installation[1] = "installed";
                    installation[2] = "True";

                    File.WriteAllLines(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\UFM\installtion.txt", installation);
                }

                // Rewritten on every run. WriteAllText does not create the Settings\ExcPaths
                // folders, so they must exist already, and SaveFile needs at least one non-empty
                // line, which Step 5's folders normally supply.
                FileReader.SaveFile(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\UFM\Settings\ExcPaths\Paths.txt", Unicalist.ToArray());
            }
            catch (Exception e)
            {
                Errors = Errors + "Crateing R _" + e.Message + "_____";
            }

            //----------------------------------------

            try
            {
                // Each profile file is read as plain text, its output folder is created if needed,
                // line index 4 is replaced with the save path, and the file is saved encrypted.
                // One try covers all of them, so the first failure skips every profile after it.
                Console.WriteLine("Step 9");
                //===============
                string temp = Environment.GetFolderPath(Environment.SpecialFolder.MyMusic);
                // Read with File.ReadAllLines rather than FileReader, so the file must still be
                // plain text with at least five lines, or the index 4 write throws.
                string[] profile = File.ReadAllLines(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\UFM\Profile\Musics\Default.txt");
                if (!Directory.Exists(temp + @"\OutPut\"))
                {
                    Directory.CreateDirectory(temp + @"\OutPut\");
                }
                // With My Music at C:\Music this gives "SavePathFolder=C:\Music\OutPut\"; every
                // other line is written back unchanged.
                profile[4] = "SavePathFolder=" + temp + @"\OutPut\";
                // The file now holds one Base64 line of ciphertext instead of the original plain
                // lines.
                FileReader.SaveFile(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\UFM\Profile\Musics\Default.txt", profile);
                //----------------------------------------------------
                temp = Environment.GetFolderPath(Environment.SpecialFolder.MyMusic);
                profile = File.ReadAllLines(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\UFM\Profile\Musics\Favorite Musics.txt");
                if (!Directory.Exists(temp + @"\OutPut\Favorite Musics\"))
                {
                    Directory.CreateDirectory(temp + @"\OutPut\Favorite Musics\");
                }
                profile[4] = "SavePathFolder=" + temp + @"\OutPut\Favorite Musics\";
                FileReader.SaveFile(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\UFM\Profile\Musics\Favorite Musics.txt", profile);
                //----------------------------------------------------
                temp = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                profile = File.ReadAllLines(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\UFM\Profile\Videos\Default.txt");
                // Video output goes under the Documents folder's Videos subfolder, not under a
                // dedicated videos shell folder.
                if (!Directory.Exists(temp + @"\Videos\OutPut\"))
                {
                    Directory.CreateDirectory(temp + @"\Videos\OutPut\");
                }
                profile[4] = "SavePathFolder=" + temp + @"\Videos\OutPut\";
                FileReader.SaveFile(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\UFM\Profile\Videos\Default.txt", profile);
                //-------------------------------------------
                temp = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                profile = File.ReadAllLines(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\UFM\Profile\Videos\Flash Videos.txt");
                if (!Directory.Exists(temp + @"\Videos\OutPut\Flash Videos\"))
                {
                    Directory.CreateDirectory(temp + @"\Videos\OutPut\Flash Videos\");
                }
                profile[4] = "SavePathFolder=" + temp + @"\Videos\OutPut\Flash Videos\";
                FileReader.SaveFile(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\UFM\Profile\Videos\Flash Videos.txt", profile);
                //-------------------------------------------
                temp = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
                profile = File.ReadAllLines(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\UFM\Profile\Images\Default.txt");
                // Shares the OutPut folder name with music, but under Pictures, so the paths do
                // not collide.
                if (!Directory.Exists(temp + @"\OutPut\"))
                {
                    Directory.CreateDirectory(temp + @"\OutPut\");
                }
                profile[4] = "SavePathFolder=" + temp + @"\OutPut\";
                FileReader.SaveFile(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\UFM\Profile\Images\Default.txt", profile);
                //-------------------------------------------
                temp = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
                profile = File.ReadAllLines(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\UFM\Profile\Images\Family Images.txt");
                if (!Directory.Exists(temp + @"\OutPut\Family Images\"))
                {
                    Directory.CreateDirectory(temp + @"\OutPut\Family Images\");
                }
                profile[4] = "SavePathFolder=" + temp + @"\OutPut\Family Images\";
                FileReader.SaveFile(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\UFM\Profile\Images\Family Images.txt", profile);
                //-------------------------------------------
                temp = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
                profile = File.ReadAllLines(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\UFM\Profile\Images\Favorite Images.txt");
                if (!Directory.Exists(temp + @"\OutPut\Favorite Images\"))
                {
                    Directory.CreateDirectory(temp + @"\OutPut\Favorite Images\");
                }
                profile[4] = "SavePathFolder=" + temp + @"\OutPut\Favorite Images\";
                FileReader.SaveFile(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\UFM\Profile\Images\Favorite Images.txt", profile);
                //-------------------------------------------
                temp = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
                profile = File.ReadAllLines(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\UFM\Profile\Images\Wallpapers.txt");
                if (!Directory.Exists(temp + @"\OutPut\Wallpapers\"))
                {
                    Directory.CreateDirectory(temp + @"\OutPut\Wallpapers\");
                }
                profile[4] = "SavePathFolder=" + temp + @"\OutPut\Wallpapers\";
                FileReader.SaveFile(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\UFM\Profile\Images\Wallpapers.txt", profile);
                //-------------------------------------------
                temp = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                profile = File.ReadAllLines(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\UFM\Profile\Other\Default.txt");
                // Documents\OutPut is the base here, and the Compressed Files and PDF Files
                // profiles below nest inside it.
                if (!Directory.Exists(temp + @"\OutPut\"))
                {
                    Directory.CreateDirectory(temp + @"\OutPut\");
                }
                profile[4] = "SavePathFolder=" + temp + @"\OutPut\";
                FileReader.SaveFile(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\UFM\Profile\Other\Default.txt", profile);
                //---------------------------
                temp = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                profile = File.ReadAllLines(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\UFM\Profile\Other\Compressed Files.txt");
                if (!Directory.Exists(temp + @"\OutPut\Compressed Files\"))
                {
                    Directory.CreateDirectory(temp + @"\OutPut\Compressed Files\");
                }
                profile[4] = "SavePathFolder=" + temp + @"\OutPut\Compressed Files\";
                FileReader.SaveFile(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\UFM\Profile\Other\Compressed Files.txt", profile);
                //---------------------------
                temp = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                profile = File.ReadAllLines(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\UFM\Profile\Other\PDF Files.txt");
                if (!Directory.Exists(temp + @"\OutPut\PDF Files\"))
                {
                    Directory.CreateDirectory(temp + @"\OutPut\PDF Files\");
                }
                profile[4] = "SavePathFolder=" + temp + @"\OutPut\PDF Files\";
                FileReader.SaveFile(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\UFM\Profile\Other\PDF Files.txt", profile);

            }
            catch (Exception e)
            {
                // Uses a shorter separator than the other messages.
                Errors = Errors + "Crateing P _" + e.Message + "__";
            }
            // Exit code 1 tells the caller that at least one step recorded an error, even though
            // the run went on to the end.
            if (Errors != "")
            {
                Console.WriteLine(Errors);
                Environment.ExitCode = 1;
            }
        }


        /// <summary>
        /// Returns one slot per Uninstall subkey under HKEY_LOCAL_MACHINE; a slot holds
        /// InstallLocation as text when both it and DisplayName exist, and is null otherwise.
        /// </summary>
        public static string[] Getinstalledsoftware()
        {

            string registry_key = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
            using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(registry_key))
            {
                // OpenSubKey returns null when the key is missing, and this call would then throw.
                string[] subKeyNames = key.GetSubKeyNames();
                // Sized to the subkey count so index i lines up with subKeyNames[i]; unfilled
                // slots stay null.
                string[] list = new string[subKeyNames.Length];
                for (int i = 0; i < key.GetSubKeyNames().Length; i++)
                {
                    // A subkey removed since listing opens as null, and GetValue then throws
                    // inside the try below, leaving that slot null.
                    using (Microsoft.Win32.RegistryKey subkey = key.OpenSubKey(subKeyNames[i]))
                    {
                        try
                        {
                            // With InstallLocation "C:\Tools\Viewer" and any DisplayName, slot i
                            // becomes "C:\Tools\Viewer"; an empty InstallLocation is stored as ""
                            // and filtered out later in Main.
                            if (subkey.GetValue("DisplayName") != null && subkey.GetValue("InstallLocation") != null)
                            {
                                list[i] = (subkey.GetValue("InstallLocation").ToString());
                            }
                        }
                        catch (Exception e)
                        {
                            
                        }
                    }
                }

                return list;
            }
        }
    }
}
