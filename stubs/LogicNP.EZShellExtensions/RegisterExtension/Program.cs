// Stands in for LogicNP's RegisterExtensionDotNet20_x86.exe, written for Ultra File Manager:
// "-i DLL" runs the DLL's COM register functions, "-u DLL" its unregister functions, as registering does.
using System;
using System.Reflection;
using System.Runtime.InteropServices;

static class Program
{
    static int Main(string[] args)
    {
        if (args.Length != 2 || (args[0] != "-i" && args[0] != "-u"))
        {
            Console.Error.WriteLine("usage: RegisterExtensionDotNet20_x86 -i|-u DLL");
            return 2;
        }
        Type function = args[0] == "-i" ? typeof(ComRegisterFunctionAttribute) : typeof(ComUnregisterFunctionAttribute);
        // the callers build the path with '\\': here it names the same file
        string dll = args[1].Replace('\\', System.IO.Path.DirectorySeparatorChar);
        foreach (Type type in Assembly.LoadFrom(dll).GetExportedTypes())
        {
            foreach (MethodInfo method in type.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static))
            {
                if (method.IsDefined(function, false))
                    method.Invoke(null, new object[] { type });
            }
        }
        return 0;
    }
}
