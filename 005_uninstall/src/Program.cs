/*
 * Uninstalls a context-menu extension in three independent steps: it ends running processes with
 * one given name, sets the second line of a text file under roaming AppData to "unins", then runs
 * a helper beside this executable with "-u" and the quoted DLL path. Errors in the first two steps
 * are ignored; only the last prints its message and sets exit code 1.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace uninstall
{
    class Program
    {
        static void Main(string[] args)
        {
            try
            {
                Process[] ps = Process.GetProcesses();
                // Each kill has its own catch, so one process that refuses to end does not stop
                // the loop.
                foreach (Process i in ps)
                    if (i.ProcessName == "Ultra File Manager")
                        try { i.Kill(); } catch (Exception) { }
            }
            catch (Exception) { }
            try
            {
                if (File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\UFM\installtion.txt"))
                {
                    string[] lines = File.ReadAllLines(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\UFM\installtion.txt");
                    // A file with fewer than two lines throws here and stays unchanged.
                    lines[1] = "unins";
                    File.WriteAllLines(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\UFM\installtion.txt", lines);
                }
            }
            catch (Exception){}

                try
                {
                string FILE_PATH = Application.ExecutablePath; // path to The EXE file
                ProcessStartInfo PSTR_INFO = new ProcessStartInfo();
                PSTR_INFO.UseShellExecute = true;
                PSTR_INFO.WorkingDirectory = Environment.CurrentDirectory;

                  PSTR_INFO.FileName = Path.GetDirectoryName(FILE_PATH) + @"\RegisterExtensionDotNet20_x86.exe";

                   string DLL_PATH = Path.GetDirectoryName(FILE_PATH) + @"\ContextMenua.dll";
                   // (char)34 is a double quote, so a path containing spaces stays one argument.
                   PSTR_INFO.Arguments = "-u " + (char)34 + DLL_PATH + (char)34;

                PSTR_INFO.WindowStyle = ProcessWindowStyle.Hidden;
                Process PROCESS = Process.Start(PSTR_INFO);
                // Blocks until the helper exits, so this program ends only after the unregister
                // step has run.
                PROCESS.WaitForExit();
            }
            catch (Exception exc) 
            {
                Console.WriteLine(exc.Message);
                Environment.ExitCode = 1;
            }
        }
    }
}
