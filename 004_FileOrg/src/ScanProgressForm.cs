/*
 * Scans one or more folders on background threads for media files. Each path is checked against
 * the requested media kinds and an optional minimum-size setting, and the matches go into Results
 * and into the shared AppState file list and counters. The single-path constructor calls
 * StartScan, which runs RunSingleScan on a worker thread. The multi-path constructor starts
 * StartAdd on a thread, and StartAdd in turn starts RunMultiScan. A WinForms timer polls
 * IsComplete, iCount and the worker's state every 10 ms to update the count label; after
 * completion it counts iSleep down, then sets DialogResult to OK, while Cancel aborts the worker
 * and sets DialogResult to Abort.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.XtraEditors;

public sealed class ScanProgressForm : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Number of items accepted so far across all kinds; the timer shows it in lblCount and picks
    /// the singular suffix for 0 or 1.
    /// </summary>
    private int iCount;
    /// <summary>
    /// Assigned only when a scan reaches the end of its try block; if an exception happens earlier
    /// it keeps its previous value.
    /// </summary>
    public BaseFileItem[] Results;
    /// <summary>
    /// Folder scanned by RunSingleScan; RunMultiScan overwrites it with each entry of sPaths in
    /// turn.
    /// </summary>
    private string sPath;
    /// <summary>
    /// When true, subfolders are walked through CollectPathsRecursive and exclusions apply; when
    /// false, only the folder's own files are listed.
    /// </summary>
    private bool bAll;
    private FileOperations.MediaKind[] eType;
    /// <summary>
    /// Worker running RunSingleScan or RunMultiScan; the timer reads its ThreadState, and
    /// completion or Cancel aborts it.
    /// </summary>
    private Thread thProc;
    /// <summary>
    /// Set to true by the worker both on success and in its catch block, so the timer ends the
    /// dialog even when scanning threw.
    /// </summary>
    public bool IsComplete;
    private string[] sPaths;
    /// <summary>
    /// Holds the multi-path constructor's arguments until StartAdd copies them into bAll and eType
    /// on its own thread.
    /// </summary>
    private bool _All;
    private FileOperations.MediaKind[] _Type;
    /// <summary>
    /// True only while CollectPaths is walking folders.
    /// </summary>
    private static bool IsRun;
    /// <summary>
    /// Static and shared by every instance. LoadExclusions replaces it, and ShouldDescend reads it,
    /// so it must be loaded before any recursive walk.
    /// </summary>
    private static List<string> slIgnoreDirs;
    /// <summary>
    /// Paths found by the latest recursive walk; the timer reads its Count while bSubFDone is true.
    /// </summary>
    private List<string> slFind;
    /// <summary>
    /// Copied from bAll at scan start; while the worker runs and this is true, the timer shows the
    /// raw path count in slFind instead of iCount.
    /// </summary>
    private bool bSubFDone;
    private System.Windows.Forms.Timer tmrtThread;
    /// <summary>
    /// Ticks left after completion before the dialog closes. Starting at 50, each tick sleeps 10 ms
    /// and decrements it, so the final count stays visible for about 50 ticks.
    /// </summary>
    private int iSleep;
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.LabelControl lblTitle;
    private DevExpress.XtraEditors.LabelControl lblCount;
    private DevExpress.XtraEditors.SimpleButton btnCancel;
    private DevExpress.XtraEditors.LabelControl lblPath;
    private DevExpress.XtraEditors.MarqueeProgressBarControl progressBar;
    private List<BaseFileItem> lstItems = new List<BaseFileItem>();

    private delegate void CountChangedHandler(int count);

    public delegate void ScanFinishedHandler();

    /// <summary>
    /// Initializes a new instance of the <see cref="ScanProgressForm" /> class.
    /// </summary>
    public ScanProgressForm()
    {
        // Starts no scan; StartScan must be called for the timer and worker to exist.
        InitializeComponent();
        iCount = 0;
        IsComplete = false;
        iSleep = 50;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ScanProgressForm" /> class.
    /// </summary>
    /// <param name="p">The path.</param>
    /// <param name="All">if set to <c>true</c> [all].</param>
    /// <param name="FileTypes">The file types.</param>
    public ScanProgressForm(string p, bool All, FileOperations.MediaKind[] FileTypes)
    {
        InitializeComponent();
        TopLevel = true;
        progressBar.Properties.ShowTitle = true;
        lblPath.Text = p;
        // The title changes only for paths shorter than 60 characters; longer paths keep the
        // designer text and appear only in lblPath.
        if (p.Length < 60)
        {
            Text = Language.Strings.ADD_FOLDER + p + Language.Strings.CLOSE_BRACKET;
        }
        iSleep = 50;
        iCount = 0;
        // Shared counters and AppState.Files are cleared so that after the scan they describe only
        // this scan's results.
        AppState.MusicCount = 0;
        AppState.VideoCount = 0;
        AppState.PictureCount = 0;
        AppState.OtherCount = 0;
        AppState.Files.Clear();
        IsComplete = false;
        // Starts the worker and the polling timer; the constructor returns while scanning
        // continues.
        this.StartScan(p, All, FileTypes);
    }

    public ScanProgressForm(string[] p, bool All, FileOperations.MediaKind[] FileTypes)
    {
        InitializeComponent();
        TopLevel = true;
        // The joined list decides the title; for example "C:\A, D:\B" is 10 characters, so it is
        // shown.
        if (string.Join(", ", p).Length < 60)
        {
            Text = Language.Strings.ADD_FOLDER + string.Join(", ", p) + Language.Strings.CLOSE_BRACKET;
        }

        progressBar.Properties.ShowTitle = true;
        iCount = 0;
        AppState.MusicCount = 0;
        AppState.VideoCount = 0;
        AppState.PictureCount = 0;
        AppState.OtherCount = 0;
        AppState.Files.Clear();
        sPaths = p;

        // Kept in separate fields because StartAdd copies them on another thread before
        // RunMultiScan reads bAll and eType.
        _All = All;
        _Type = FileTypes;
        tmrtThread = new System.Windows.Forms.Timer();
        tmrtThread.Interval = 10;
        tmrtThread.Tick += new EventHandler(tThreadChk);

        // The timer starts before the thread that creates thProc, so early ticks can run before
        // thProc is assigned; such ticks end in the tick handler's catch.
        Thread thStart = new Thread(StartAdd);
        tmrtThread.Start();
        thStart.Start();
    }

    /// <summary>
    /// Starts the add.
    /// </summary>
    private void StartAdd()
    {
        // Repeats the constructor's resets on the starting thread before the scan thread is
        // launched.
        iSleep = 50;
        iCount = 0;
        AppState.MusicCount = 0;
        AppState.VideoCount = 0;
        AppState.PictureCount = 0;
        AppState.OtherCount = 0;
        AppState.Files.Clear();
        IsComplete = false;
        bAll = _All;
        eType = _Type;
        thProc = new Thread(RunMultiScan);
        thProc.Start();
    }

    /// <summary>
    /// Adds the files names.
    /// </summary>
    /// <param name="dir">The dir.</param>
    /// <param name="Found">The found.</param>
    public static void CollectPaths(string dir, ref List<string> Found, bool bInit)
    {
        // With bInit false, the exclusion list from an earlier LoadExclusions is reused.
        if (bInit)
        {
            LoadExclusions();
        }
        IsRun = true;
        
        // Appends every file under dir, skipping excluded subtrees; Found is shared across all
        // recursion levels.
        CollectPathsRecursive(dir, ref Found);
        IsRun = false;
    }

    /// <summary>
    /// Adds the filenames.
    /// </summary>
    /// <param name="dir">The dir.</param>
    /// <param name="Found">The found.</param>
    public static void CollectPathsRecursive(string dir, ref List<string> Found)
    {
        // A failure in a folder is swallowed, so that folder adds nothing more, while files
        // gathered from other folders stay in Found.
        try
        {
            // Subfolders are listed before files are added, so if listing them throws, none of
            // this folder's files are kept.
            string[] ss = Directory.GetDirectories(dir, "*",

                     SearchOption.TopDirectoryOnly);
            string[] f = Directory.GetFiles(dir);
            Found.AddRange(f);
            for (int i = 0; i < ss.Length; i++)
            {
                // Each subfolder is checked with all of its ancestors, so one excluded parent
                // removes its whole subtree.
                if (ShouldDescend(ss[i]))
                    CollectPathsRecursive(ss[i], ref Found);
            }
        }
        catch (Exception)
        {

        }
    }

    /// <summary>
    /// Returns true if ... is ok.
    /// </summary>
    /// <param name="s">The s.</param>
    /// <returns>
    ///   <c>true</c> if [is directory ok] [the specified s]; otherwise, <c>false</c>.
    /// </returns>
    public static bool ShouldDescend(string s)
    {
        // Walks up the path until the root, which always passes. For example, with "C:\Data"
        // excluded, "C:\Data\Tmp" fails at its parent. Matching uses List.Contains, an exact
        // case-sensitive string match.
        if (Path.GetPathRoot(s) == s)
        {
            return true;
        }

        if (slIgnoreDirs.Contains(s))
        {
            return false;
        }

        return ShouldDescend(Path.GetDirectoryName(s));
    }

    /// <summary>
    /// Updates the count.
    /// </summary>
    /// <param name="count">The count.</param>
    private void UpdateCount(int count)
    {
        // Always appends the plural suffix, unlike the timer, which uses FILE for counts of 0 or
        // 1.
        lblCount.Text = count.ToString() + Language.Strings.FILES;
    }


    /// <summary>
    /// Replaces the shared list with the rows read from the exclusions file under the per-user
    /// application data folder, company name and product title.
    /// </summary>
    public static void LoadExclusions()
    {
        slIgnoreDirs = new List<string>();
        slIgnoreDirs.AddRange(
            AppState.ExclusionLoader.ReadRowsIfExists(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\" +
                Application.CompanyName + @"\" + ProductInfo.Title +
                                @"\IgnoreDirectorys.dat"));
    }


    /// <summary>
    /// Worker body for one folder: it lists files, classifies them by the requested kinds and size
    /// filter, then publishes the results.
    /// </summary>
    public void RunSingleScan()
    {
        LoadExclusions();
        // Lets the timer show the number of paths found while the recursive walk is still running.
        bSubFDone = bAll;
        IsComplete = false;

        try
        {
            string[] f;
            if (bAll)
            {
                slFind = new List<string>();
                CollectPathsRecursive(sPath, ref slFind);
                f = new string[slFind.Count];
                slFind.CopyTo(f);
            }
            else
                f = Directory.GetFiles(sPath, "*",

                    SearchOption.TopDirectoryOnly);
            // Every requested kind is tried for each file, so a file that IsSupported accepts for
            // two requested kinds becomes two items and counts twice.
            for (int i = 0; i < f.Length; i++)
            {
                for (int j = 0; j < eType.Length; j++)
                {
                    switch (eType[j])
                    {
                        case FileOperations.MediaKind.Music:
                            if (AppState.IsSupported(f[i], FileOperations.MediaKind.Music))
                            {
                                BaseFileItem m = new BaseFileItem(f[i],
                                    FileOperations.MediaKind.Music);
                                // A file that is supported but rejected by the size filter is not
                                // counted at all.
                                if (PassesSizeFilter(m, FileOperations.MediaKind.Music))
                                {
                                    lstItems.Add(m);
                                    iCount++;
                                    AppState.MusicCount++;
                                }
                            }

                            break;
                        case FileOperations.MediaKind.Image:
                            if (AppState.IsSupported(f[i], FileOperations.MediaKind.Image))
                            {
                                BaseFileItem m = new BaseFileItem(f[i],
                                    FileOperations.MediaKind.Image);
                                if (PassesSizeFilter(m, FileOperations.MediaKind.Image))
                                {
                                    lstItems.Add(m);
                                    iCount++;
                                    AppState.PictureCount++;
                                }
                            }

                            break;
                        case FileOperations.MediaKind.Video:
                            if (AppState.IsSupported(f[i], FileOperations.MediaKind.Video))
                            {
                                BaseFileItem m = new BaseFileItem(f[i],
                                    FileOperations.MediaKind.Video);
                                if (PassesSizeFilter(m, FileOperations.MediaKind.Video))
                                {
                                    lstItems.Add(m);
                                    iCount++;
                                    AppState.VideoCount++;
                                }
                            }

                            break;
                        case FileOperations.MediaKind.Other:
                            if (AppState.IsSupported(f[i], FileOperations.MediaKind.Other))
                            {
                                BaseFileItem m = new BaseFileItem(f[i],
                                    FileOperations.MediaKind.Other);
                                if (PassesSizeFilter(m, FileOperations.MediaKind.Other))
                                {
                                    lstItems.Add(m);
                                    iCount++;
                                    AppState.OtherCount++;
                                }
                            }

                            break;
                    }
                }
            }
            // Results is a snapshot array of everything accepted, in file order and then kind
            // order.
            Results = new BaseFileItem[lstItems.Count];
            lstItems.CopyTo(Results);
            for (int i = 0; i < lstItems.Count; i++)
            {
                // Adds only items that AppState.Files does not already report as contained, so the
                // shared list avoids entries equal to existing ones.
                if (!AppState.Files.Contains(lstItems[i]))
                    AppState.Files.Add(lstItems[i]);
            }
            IsComplete = true;
        }
        catch (Exception)
        {
            // Any exception ends the scan as complete, so the dialog still closes with OK.
            IsComplete = true;
        }
    }

    /// <summary>
    /// Like RunSingleScan, but all folders in sPaths are listed into one list first and then
    /// classified in a single pass.
    /// </summary>
    public void RunMultiScan()
    {
        LoadExclusions();
        bSubFDone = bAll;
        IsComplete = false;
        List<string> f = new List<string>();

        try
        {
            for (int p = 0; p < sPaths.Length; p++)
            {
                // sPath is reassigned for each entry, so afterwards it holds the last path.
                sPath = sPaths[p];
                if (bAll)
                {
                    // slFind is replaced for each path, so the live count the timer shows covers
                    // only the folder being walked.
                    slFind = new List<string>();
                    CollectPathsRecursive(sPath, ref slFind);
                    f.AddRange(slFind.ToArray());
                }
                else
                    f.AddRange(Directory.GetFiles(sPath, "*",

                        SearchOption.TopDirectoryOnly));
            }
            // Settings are re-read from storage before PassesSizeFilter uses them, so filter
            // changes made elsewhere take effect for this scan.
            FileOrg.Properties.Settings.Default.Reload();
            for (int i = 0; i < f.Count; i++)
            {
                for (int j = 0; j < eType.Length; j++)
                {
                    switch (eType[j])
                    {
                        case FileOperations.MediaKind.Music:
                            if (AppState.IsSupported(f[i], FileOperations.MediaKind.Music))
                            {
                                BaseFileItem m = new BaseFileItem(f[i],
                                    FileOperations.MediaKind.Music);
                                if (PassesSizeFilter(m, FileOperations.MediaKind.Music))
                                {
                                    lstItems.Add(m);
                                    iCount++;
                                    AppState.MusicCount++;
                                }
                            }

                            break;
                        case FileOperations.MediaKind.Image:
                            if (AppState.IsSupported(f[i], FileOperations.MediaKind.Image))
                            {
                                BaseFileItem m = new BaseFileItem(f[i],
                                    FileOperations.MediaKind.Image);
                                if (PassesSizeFilter(m, FileOperations.MediaKind.Image))
                                {
                                    lstItems.Add(m);
                                    iCount++;
                                    AppState.PictureCount++;
                                }
                            }

                            break;
                        case FileOperations.MediaKind.Video:
                            if (AppState.IsSupported(f[i], FileOperations.MediaKind.Video))
                            {
                                BaseFileItem m = new BaseFileItem(f[i],
                                    FileOperations.MediaKind.Video);
                                if (PassesSizeFilter(m, FileOperations.MediaKind.Video))
                                {
                                    lstItems.Add(m);
                                    iCount++;
                                    AppState.VideoCount++;
                                }
                            }

                            break;
                        case FileOperations.MediaKind.Other:
                            if (AppState.IsSupported(f[i], FileOperations.MediaKind.Other))
                            {
                                BaseFileItem m = new BaseFileItem(f[i],
                                    FileOperations.MediaKind.Other);
                                if (PassesSizeFilter(m, FileOperations.MediaKind.Other))
                                {
                                    lstItems.Add(m);
                                    iCount++;
                                    AppState.OtherCount++;
                                }
                            }

                            break;
                    }
                }
            }
            Results = new BaseFileItem[lstItems.Count];
            lstItems.CopyTo(Results);
            for (int i = 0; i < lstItems.Count; i++)
            {
                if (!AppState.Files.Contains(lstItems[i]))
                    AppState.Files.Add(lstItems[i]);
            }
            IsComplete = true;
        }
        catch (Exception)
        {
            IsComplete = true;
        }
    }

    /// <summary>
    /// Returns true when the size check for this kind is off, or when the file is strictly larger
    /// than Add_Folder_SizeVal KiB. For example, 500 gives a limit of 512000 bytes, and a file of
    /// exactly 512000 bytes is rejected. Unknown kinds return false.
    /// </summary>
    public static bool PassesSizeFilter(BaseFileItem m, FileOperations.MediaKind e)
    {
        switch (e)
        {
            case FileOperations.MediaKind.Music:
                if (FileOrg.Properties.Settings.Default.Add_Folder_SizeMusic)
                {
                    if (m.Info.Length >
                        FileOrg.Properties.Settings.Default.Add_Folder_SizeVal * 1024)
                        return true;
                    return false;
                }
                return true;
                
            case FileOperations.MediaKind.Image:
                if (FileOrg.Properties.Settings.Default.Add_Folder_SizeImg)
                {
                    if (m.Info.Length >
                        FileOrg.Properties.Settings.Default.Add_Folder_SizeVal * 1024)
                        return true;
                    return false;
                }
                return true;
            case FileOperations.MediaKind.Video:
                if (FileOrg.Properties.Settings.Default.Add_Folder_SizeVid)
                {
                    if (m.Info.Length >
                        FileOrg.Properties.Settings.Default.Add_Folder_SizeVal * 1024)
                        return true;
                    return false;
                }
                return true;
            case FileOperations.MediaKind.Other:
                if (FileOrg.Properties.Settings.Default.Add_Folder_SizeOther)
                {
                    if (m.Info.Length >
                        FileOrg.Properties.Settings.Default.Add_Folder_SizeVal * 1024)
                        return true;
                    return false;
                }
                return true;
        }
        return false;
   }

    /// <summary>
    /// Starts the add.
    /// </summary>
    /// <param name="p">The path.</param>
    /// <param name="All">if set to <c>true</c> [all].</param>
    /// <param name="eType">Type of the e.</param>
    public void StartScan(string p, bool All, FileOperations.MediaKind[] eType)
    {
        // A new timer is created on every call, and its tick handler polls the worker started
        // below.
        tmrtThread = new System.Windows.Forms.Timer();
        tmrtThread.Interval = 10;
        tmrtThread.Tick += new EventHandler(this.tThreadChk);
        sPath = p;
        bAll = All;
        this.eType = eType;

        // The worker starts before the timer, so the first tick already sees a running or finished
        // thread.
        thProc = new Thread(RunSingleScan);
        thProc.Start();

        tmrtThread.Start();
    }

    /// <summary>
    /// t thread check.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The e.</param>
    private void tThreadChk(object sender, EventArgs e)
    {
        // Runs on the UI thread every 10 ms and refreshes the tray icon whenever status updates
        // are on.
        if (AppState.UpdateStatus)
            Program.mainForm.UpdateTrayIcon();

        try
        {
            if (IsComplete)
            {
                // The countdown has ended: show the final count, stop ticking, end the worker and
                // close with OK.
                if (iSleep == 0)
                {
                    if (iCount == 0 || iCount == 1)
                    {
                        lblCount.Text = iCount.ToString() + Language.Strings.FILE;
                    }
                    else
                    {
                        lblCount.Text = iCount.ToString() + Language.Strings.FILES;
                       
                    }
                    // Disabling the timer first keeps further ticks from repeating the abort and
                    // close.
                    tmrtThread.Enabled = false;
                    thProc.Abort();
                    thProc.Join();

                    DialogResult = DialogResult.OK;
                    tmrtThread.Stop();

                }
                else
                {
                    if (iCount == 0 || iCount == 1)
                    {
                        lblCount.Text = iCount.ToString() + Language.Strings.FILE;
                    }
                    else
                    {
                        lblCount.Text = iCount.ToString() + Language.Strings.FILES;
                        // While counting down, this notice is shown on every tick when the count
                        // is above one and status updates are on.
                        if (AppState.UpdateStatus)
                            Program.trayNotifier.ShowNotice("OnScanDone",
                                "OnScanDoneMsg" + iCount.ToString(), string.Empty,
                        string.Empty);  
                    }

                    // This sleep runs on the UI thread, so each countdown tick blocks the form for
                    // 10 ms.
                    Thread.Sleep(10);
                    iSleep--;

                }
               
            }
            
            // Live progress while the worker runs: the raw path count during a recursive walk,
            // otherwise the accepted item count.
            if (thProc.ThreadState == System.Threading.ThreadState.Running)
            {
                if (bSubFDone)
                {
                    lblCount.Text = slFind.Count.ToString() + Language.Strings.FILES;
                    if (AppState.UpdateStatus)
                        Program.trayNotifier.ShowNotice("OnScanDone",
                               "OnScanDoneMsg" + slFind.Count.ToString(), string.Empty,
                       string.Empty);
                }
                else
                {
                    if (iCount == 0 || iCount == 1)
                    {
                        lblCount.Text = iCount.ToString() + Language.Strings.FILE;                            
                    }
                    else
                    {
                        lblCount.Text = iCount.ToString() + Language.Strings.FILES;
                        if (AppState.UpdateStatus)
                            Program.trayNotifier.ShowNotice("OnScanDone",
                                "OnScanDoneMsg" + iCount.ToString(), string.Empty,
                        string.Empty);
                    }
                }
            }
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// On cancel click.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The e.</param>
    private void OnCancelClick(object sender, EventArgs e)
    {
        // The timer stops before the abort so no tick can set OK afterwards; Abort is the result
        // the caller sees.
        tmrtThread.Stop();
        thProc.Abort();
        DialogResult = DialogResult.Abort;
    }

    /// <summary>
    /// Lbl count text changed.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The e.</param>
    private void lblCount_TextChanged(object sender, EventArgs e)
    {
        // Mirrors the count text into the progress bar, whose title display the constructors turn
        // on.
        progressBar.Text = lblCount.Text;
    }

    protected override void Dispose(bool disposing)
    {
        // Releases designer components only on explicit disposal, not from a finalizer.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the five controls and the fixed-border form centered on its parent; lblCount's
    /// TextChanged drives the progress bar title, and btnCancel's Click runs OnCancelClick.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScanProgressForm));
        this.lblTitle = new DevExpress.XtraEditors.LabelControl();
        this.lblCount = new DevExpress.XtraEditors.LabelControl();
        this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
        this.lblPath = new DevExpress.XtraEditors.LabelControl();
        this.progressBar = new DevExpress.XtraEditors.MarqueeProgressBarControl();
        ((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // lblTitle
        // 
        this.lblTitle.Appearance.Font = new System.Drawing.Font(StringLookup.Get(-259597743), 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblTitle.Appearance.Options.UseFont = true;
        this.lblTitle.Location = new System.Drawing.Point(12, 14);
        this.lblTitle.Name = StringLookup.Get(-259602505);
        this.lblTitle.Size = new System.Drawing.Size(172, 19);
        this.lblTitle.TabIndex = 0;
        this.lblTitle.Text = StringLookup.Get(-259593179);
        // 
        // lblCount
        // 
        this.lblCount.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.lblCount.Appearance.BackColor = System.Drawing.Color.Transparent;
        this.lblCount.Appearance.Font = new System.Drawing.Font(StringLookup.Get(-259594328), 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblCount.Appearance.Options.UseBackColor = true;
        this.lblCount.Appearance.Options.UseFont = true;
        this.lblCount.Location = new System.Drawing.Point(639, 158);
        this.lblCount.Margin = new System.Windows.Forms.Padding(0);
        this.lblCount.Name = StringLookup.Get(-259602640);
        this.lblCount.Size = new System.Drawing.Size(150, 31);
        this.lblCount.TabIndex = 1;
        this.lblCount.Text = StringLookup.Get(-259593211);
        this.lblCount.TextChanged += new System.EventHandler(this.lblCount_TextChanged);
        // 
        // btnCancel
        // 
        this.btnCancel.Location = new System.Drawing.Point(386, 50);
        this.btnCancel.Name = StringLookup.Get(-259602582);
        this.btnCancel.Size = new System.Drawing.Size(75, 27);
        this.btnCancel.TabIndex = 2;
        this.btnCancel.Text = StringLookup.Get(-259603497);
        this.btnCancel.Click += new System.EventHandler(this.OnCancelClick);
        // 
        // lblPath
        // 
        this.lblPath.Appearance.Font = new System.Drawing.Font(StringLookup.Get(-259594328), 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblPath.Appearance.Options.UseFont = true;
        this.lblPath.AutoEllipsis = true;
        this.lblPath.Location = new System.Drawing.Point(217, 122);
        this.lblPath.Name = StringLookup.Get(-259595746);
        this.lblPath.Size = new System.Drawing.Size(0, 13);
        this.lblPath.TabIndex = 3;
        // 
        // progressBar
        // 
        this.progressBar.EditValue = string.Empty;
        this.progressBar.Location = new System.Drawing.Point(17, 50);
        this.progressBar.Name = StringLookup.Get(-259593094);
        this.progressBar.Size = new System.Drawing.Size(352, 27);
        this.progressBar.TabIndex = 4;
        // 
        // ScanProgressForm
        // 
        this.Appearance.Font = new System.Drawing.Font(StringLookup.Get(-259594328), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.Appearance.Options.UseFont = true;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(475, 89);
        this.ControlBox = false;
        this.Controls.Add(this.lblPath);
        this.Controls.Add(this.btnCancel);
        this.Controls.Add(this.lblCount);
        this.Controls.Add(this.lblTitle);
        this.Controls.Add(this.progressBar);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringLookup.Get(-259602927))));
        this.Name = StringLookup.Get(-259593127);
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = StringLookup.Get(-259593137);
        ((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

}
