using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace Tests
{
    // The installed program in a window on the test's X display, seen and driven through xdotool.
    public sealed class Desktop : IDisposable
    {
        public readonly Process Program;

        public Desktop(Install install, string arguments = "")
        {
            Program = Process.Start(install.Start(Path.Combine(install.Folder, "Ultra File Manager"), "\"Ultra File Manager.exe\" " + arguments, install.Folder));
        }

        public static string Xdotool(string arguments)
        {
            var info = new ProcessStartInfo("xdotool", arguments) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            using (var p = Process.Start(info))
            {
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output.Trim();
            }
        }

        // the id of the visible window of that title, waiting for it up to the given seconds; null if none
        public static string Window(string title, int seconds)
        {
            for (DateTime end = DateTime.Now.AddSeconds(seconds); ; Thread.Sleep(300))
            {
                string ids = Xdotool("search --onlyvisible --name \"^" + title + "$\"");
                if (ids != string.Empty)
                    return ids.Split('\n')[0];
                if (DateTime.Now > end)
                    return null;
            }
        }

        public static void Click(string window, int x, int y)
        {
            Xdotool("mousemove --window " + window + " " + x + " " + y + " click 1");
            Thread.Sleep(500);
        }

        public void Dispose()
        {
            if (!Program.HasExited)
                Program.Kill();
        }
    }
}
