// Stands in for LogicNP EZShellExtensions, written for Ultra File Manager from the calls its shell extension makes:
// the context-menu extension base, its menu and event arguments, and the registration that Explorer reads.
// Registering records the extension in the user's registry under Software\Classes\<target>\shellex\ContextMenuHandlers;
// the Explorer stand-in (Explorer\) loads the extensions recorded there.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Runtime.CompilerServices;
using Microsoft.Win32;

[assembly: InternalsVisibleTo("Explorer")]

namespace LogicNP.EZShellExtensions
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class TargetExtensionAttribute : Attribute
    {
        public readonly string Extension;

        public TargetExtensionAttribute(string extension, bool allowAll)
        {
            Extension = extension;
        }
    }

    public abstract class ContextMenuExtension
    {
        internal const string Handlers = @"Software\Classes\{0}\shellex\ContextMenuHandlers";

        public string[] TargetFiles { get; private set; }

        protected virtual bool OnInitialize()
        {
            return true;
        }

        protected virtual void OnGetMenuItems(GetMenuitemsEventArgs e)
        {
        }

        protected virtual bool OnExecuteMenuItem(ExecuteItemEventArgs e)
        {
            return false;
        }

        protected virtual void OnMeasureMenuItem(EZSMeasureItemEventArgs e)
        {
        }

        static string HandlersOf(Type t)
        {
            TargetExtensionAttribute target = (TargetExtensionAttribute)Attribute.GetCustomAttribute(t, typeof(TargetExtensionAttribute));
            return string.Format(Handlers, target.Extension);
        }

        public static void RegisterExtension(Type t)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(HandlersOf(t) + @"\" + t.FullName))
            {
                key.SetValue(string.Empty, t.Assembly.Location);
            }
        }

        public static void UnRegisterExtension(Type t)
        {
            Registry.CurrentUser.DeleteSubKeyTree(HandlersOf(t) + @"\" + t.FullName, false);
        }

        // what Explorer does with an extension: the selection, the menu, the chosen item
        internal bool Initialize(string[] files)
        {
            TargetFiles = files;
            return OnInitialize();
        }

        internal ShellMenu GetMenu()
        {
            GetMenuitemsEventArgs e = new GetMenuitemsEventArgs();
            OnGetMenuItems(e);
            return e.Menu;
        }

        internal bool Execute(ShellMenuItem item)
        {
            return OnExecuteMenuItem(new ExecuteItemEventArgs(item));
        }
    }

    public sealed class ShellMenu
    {
        public readonly List<ShellMenuItem> Items = new List<ShellMenuItem>();

        public ShellMenuItem AddItem(string text)
        {
            ShellMenuItem item = new ShellMenuItem(text);
            Items.Add(item);
            return item;
        }
    }

    public sealed class ShellMenuItem
    {
        public readonly string Text;
        public readonly ShellMenu SubMenu = new ShellMenu();
        public string Verb;
        public object Tag;
        public bool HasSubMenu;
        public bool Separator;
        public Bitmap Bitmap;

        internal ShellMenuItem(string text)
        {
            Text = text;
        }

        public void SetBitmap(Bitmap bitmap)
        {
            Bitmap = bitmap;
        }
    }

    public sealed class GetMenuitemsEventArgs : EventArgs
    {
        public readonly ShellMenu Menu = new ShellMenu();
    }

    public sealed class ExecuteItemEventArgs : EventArgs
    {
        public readonly ShellMenuItem MenuItem;

        internal ExecuteItemEventArgs(ShellMenuItem item)
        {
            MenuItem = item;
        }
    }

    public sealed class EZSMeasureItemEventArgs : EventArgs
    {
        public int ItemHeight;
        public int ItemWidth;
    }
}
