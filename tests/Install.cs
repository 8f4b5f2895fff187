using System;
using System.Diagnostics;
using System.IO;
using Xunit;

// the tests share one X display and the uninstall ends every "Ultra File Manager": one test at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    // A fresh install in a temporary home: install.sh run as the README says, with its own AppData.
    public sealed class Install
    {
        public static readonly string Root = FindRoot(AppDomain.CurrentDomain.BaseDirectory);
        public readonly string Home, AppData, Folder;

        public Install()
        {
            Home = Path.Combine(Path.GetTempPath(), "ufm-" + Guid.NewGuid().ToString("N"));
            AppData = Path.Combine(Home, ".config");
            Folder = Path.Combine(Home, "UltraFileManager");
            Directory.CreateDirectory(Home);
            Run("bash", "\"" + Path.Combine(Root, "install.sh") + "\" \"" + Folder + "\"", Root);
        }

        static string FindRoot(string dir)
        {
            return File.Exists(Path.Combine(dir, "install.sh")) ? dir : FindRoot(Path.GetDirectoryName(dir.TrimEnd('/')));
        }

        public string Ufm(string relative)
        {
            return Path.Combine(AppData, "UFM", relative);
        }

        public ProcessStartInfo Start(string file, string arguments, string dir)
        {
            var info = new ProcessStartInfo(file, arguments) { UseShellExecute = false, WorkingDirectory = dir, RedirectStandardOutput = true, RedirectStandardError = true };
            info.EnvironmentVariables["HOME"] = Home;
            info.EnvironmentVariables["XDG_CONFIG_HOME"] = AppData;
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            return info;
        }

        public string Run(string file, string arguments, string dir)
        {
            using (var p = Process.Start(Start(file, arguments, dir)))
            {
                string output = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
                if (!p.WaitForExit(120000) || p.ExitCode != 0)
                    throw new Exception(file + " " + arguments + " failed:\n" + output);
                return output;
            }
        }
    }
}
