using System;
using System.Windows.Forms;

static class Program
{
    public static MainForm mainForm;
    public static TrayNotifierForm trayNotifier;
    public static AppServices appService;

    [STAThread]
    static void Main(string[] args)
    {
        // started by the shell extension: a hidden server for its requests
        AppState.IsRunning = Array.IndexOf(args, "RunAsShell") >= 0;
        AppState.IsRemoteRequest = AppState.IsRunning;
        AppState.SilentMode = AppState.IsRunning;
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        trayNotifier = new TrayNotifierForm();
        mainForm = new MainForm();
        if (TrialDialog.Expired)
            Environment.Exit(0);
        Application.Run(mainForm);
    }
}
