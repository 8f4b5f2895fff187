using System.IO;

namespace ContextMenu
{
    // Where the extension is installed: the folder of ContextMenua.dll, beside the main program.
    public static class DeskBand1
    {
        public static readonly string AppliactionFolder = Path.GetDirectoryName(typeof(DeskBand1).Assembly.Location);
    }
}
