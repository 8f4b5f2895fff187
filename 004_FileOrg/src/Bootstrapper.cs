using System;
using System.Diagnostics;
using System.IO;

// The shell server: listens on the pipe FileOrgNizer<pid> for the shell extension's requests
// and leaves its pid in UFM\process.txt so that the extension finds it.
public sealed class Bootstrapper
{
    PipeListener listener;

    public bool Listen = true;

    public void Initialize()
    {
        int pid = Process.GetCurrentProcess().Id;
        File.WriteAllText(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\UFM\process.txt", pid.ToString());
        listener = new PipeListener("FileOrgNizer" + pid, 512, 512, 1 << 20, false);
        listener.Start();
    }

    // after each request: the hidden form's timer (OnScanTick) takes it from the queue, so nothing waits to be woken
    public void WakeUp()
    {
    }

    public void RemoveServerChannel(object handle)
    {
        Listen = false;
    }
}
