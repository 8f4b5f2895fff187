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
            return Find("--maxdepth 1 ", title, seconds);
        }

        // a visible control of the program: each one is an X window named after its text
        public static string Control(string text, int seconds)
        {
            return Find(string.Empty, text, seconds);
        }

        static string Find(string depth, string title, int seconds)
        {
            for (DateTime end = DateTime.Now.AddSeconds(seconds); ; Thread.Sleep(300))
            {
                string ids = Xdotool("search " + depth + "--onlyvisible --name \"^" + title + "$\"");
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

        // the four tabs of the main window
        public const int TabMusic = 37, TabImages = 87, TabVideo = 137, TabOther = 183;

        public string Main
        {
            get { return Window("Ultra File Manager", 60); }
        }

        // File > Import, and every file of the folder chosen in the open dialog
        public void ImportFolder(string folder)
        {
            string main = Main;
            Click(main, 30, 12);
            Click(main, 62, 64);
            string open = Window("Open", 20);
            Thread.Sleep(1500);
            Xdotool("type --delay 20 \"" + folder + "\"");
            Xdotool("key Return");
            Thread.Sleep(1000);
            Click(open, 150, 50);
            Xdotool("key ctrl+a");
            Xdotool("key Return");
            Thread.Sleep(3000);
        }

        // the item of the list menu opened on the first row of the tab: 1 "Select all", 2 "Remove"
        public void ListMenu(int tab, int item)
        {
            string main = Main;
            Click(main, tab, 47);
            Xdotool("mousemove --window " + main + " 100 87 click 3");
            Thread.Sleep(500);
            for (int i = 0; i < item; i++)
                Xdotool("key Down");
            Xdotool("key Return");
            Thread.Sleep(800);
        }

        // answers the dialog of that title with its default button
        public static void Confirm(string title)
        {
            string window = Window(title, 60);
            if (window == null)
                throw new Exception("no window " + title);
            Xdotool("key --window " + window + " Return");
            Thread.Sleep(1000);
        }

        // the program's message boxes and prompts have no title: the newest untitled window
        public string Untitled()
        {
            long main = long.Parse(Main);
            for (DateTime end = DateTime.Now.AddSeconds(30); DateTime.Now < end; Thread.Sleep(300))
            {
                foreach (string id in Xdotool("search --maxdepth 1 --onlyvisible --name \"^$\"").Split('\n'))
                {
                    if (id != string.Empty && long.Parse(id) > main)
                    {
                        Thread.Sleep(500);
                        return id;
                    }
                }
            }
            throw new Exception("no untitled window");
        }

        public void ConfirmMessage()
        {
            Xdotool("key --window " + Untitled() + " Return");
            Thread.Sleep(1000);
        }

        // the text of a visible control matching the pattern; null if none
        public static string Text(string pattern)
        {
            string id = Xdotool("search --onlyvisible --name \"" + pattern + "\"");
            return id == string.Empty ? null : Xdotool("getwindowname " + id.Split('\n')[0]);
        }

        public void Dispose()
        {
            if (!Program.HasExited)
                Program.Kill();
        }
    }
}
