// Stands in for Windows Explorer, as far as context-menu extensions go: a console host that loads the extensions
// registered for all file system objects, hands them the selected paths, prints the menu they build and runs
// the item of the verb given. Written for Ultra File Manager.
// Usage: Explorer.exe [-verb VERB] PATH...
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using LogicNP.EZShellExtensions;
using Microsoft.Win32;

static class Program
{
    [STAThread]
    static int Main(string[] args)
    {
        List<string> paths = new List<string>(args);
        string verb = null;
        if (paths.Count > 1 && paths[0] == "-verb")
        {
            verb = paths[1];
            paths.RemoveRange(0, 2);
        }
        foreach (ContextMenuExtension extension in Registered())
        {
            if (!extension.Initialize(paths.ToArray()))
                continue;
            ShellMenu menu = extension.GetMenu();
            Print(menu, string.Empty);
            ShellMenuItem item = verb == null ? null : Find(menu, verb);
            if (item == null)
                continue;
            extension.Execute(item);
            // the extension's windows run until the last one closes
            Timer closed = new Timer();
            closed.Interval = 200;
            closed.Tick += delegate
            {
                if (Application.OpenForms.Count == 0)
                    Application.ExitThread();
            };
            closed.Start();
            Application.Run();
            return 0;
        }
        return verb == null ? 0 : 1;
    }

    static IEnumerable<ContextMenuExtension> Registered()
    {
        using (RegistryKey handlers = Registry.CurrentUser.OpenSubKey(string.Format(ContextMenuExtension.Handlers, "AllFileSystemObjects")))
        {
            if (handlers == null)
                yield break;
            foreach (string type in handlers.GetSubKeyNames())
            {
                string assembly = (string)handlers.OpenSubKey(type).GetValue(string.Empty);
                yield return (ContextMenuExtension)Assembly.LoadFrom(assembly).CreateInstance(type, true);
            }
        }
    }

    static void Print(ShellMenu menu, string indent)
    {
        foreach (ShellMenuItem item in menu.Items)
        {
            Console.WriteLine(indent + (item.Separator ? "----" : item.Text + (item.Verb == null ? string.Empty : "  [" + item.Verb + "]")));
            if (item.HasSubMenu)
                Print(item.SubMenu, indent + "    ");
        }
    }

    static ShellMenuItem Find(ShellMenu menu, string verb)
    {
        foreach (ShellMenuItem item in menu.Items)
        {
            ShellMenuItem found = item.Verb == verb ? item : Find(item.SubMenu, verb);
            if (found != null)
                return found;
        }
        return null;
    }
}
