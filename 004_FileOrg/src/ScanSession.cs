// The folder scan state MainForm keeps; MainForm.InitializeForm creates it and nothing reads it yet.
public sealed class ScanSession
{
}
