/*
 * Runs a batch copy, move or delete on a background thread while a progress window shows how it is
 * going. The constructor stores the mode and the input arrays, starts a 10 ms UI timer and starts
 * RunWorker on a new thread. The worker and the timer share plain fields: the worker writes the
 * current item, the overall percentage and the file counters, the copy callback writes the current
 * file's percentage, and the timer reads them all to update labels, progress bars, status text and
 * tray notices. When a destination already exists, the retry methods look for a free numbered name
 * or skip identical content. The worker sets isfine when it is done and the timer then closes the
 * form with OK; the cancel button stops the worker and closes the form with Abort.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Security.Cryptography;
using System.Threading;
using DevExpress.XtraEditors;
using System.Runtime.InteropServices;
using System.Diagnostics;

public sealed partial class FileProgressForm : DevExpress.XtraEditors.XtraForm
{
    //Form Structure
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.ProgressBarControl progressBar1;
    private DevExpress.XtraEditors.LabelControl percent;
    private DevExpress.XtraEditors.LabelControl txtcopyfile;
    private DevExpress.XtraEditors.LabelControl label2;
    private DevExpress.XtraEditors.SimpleButton command3;
    private DevExpress.XtraEditors.SimpleButton command1;
    private DevExpress.XtraEditors.LabelControl txtsource;
    private DevExpress.XtraEditors.LabelControl label6;
    private DevExpress.XtraEditors.ProgressBarControl progressBar02;
    private DevExpress.XtraEditors.LabelControl lblSize;
    private DevExpress.XtraEditors.LabelControl label7;

    //Declarations
    private string file_path_comp;
    /// <summary>
    /// Overall progress from 0 to 100, written by the worker before each item and read by the
    /// timer.
    /// </summary>
    private double fin_pos;
    /// <summary>
    /// dat_count is the 1-based number of the item being processed and dat_count_ges is the count
    /// of non-null input entries.
    /// </summary>
    private int dat_count, dat_count_ges;
    /// <summary>
    /// Set only after the whole RunWorker loop finishes; the timer watches it to finish up and
    /// close.
    /// </summary>
    private bool isfine = false;
    private string file_TimeOfDay;
    private string tmpstr;
    /// <summary>
    /// The item being processed, shared between the worker, OpenTargetFolders and the timer
    /// display.
    /// </summary>
    private FileOperations.FileItem dsatz;
    private Thread thrimpag;
    private System.Windows.Forms.Timer tmr_r;
    private FileOperations.CopyMoveMode aim_method;
    private FileOperations.FileItem[] SourceDaten_File;
    private string[] SourceDaten_Folder;
    /// <summary>
    /// Each flag keeps one category folder from being opened more than once per run.
    /// </summary>
    private bool calc_folder1, calc_folder2, calc_folder3, calc_folder4;
    /// <summary>
    /// Set by Execute_stop so FormClosing lets the cancel path close the window.
    /// </summary>
    private bool dfstop;
    /// <summary>
    /// Percentage of the current file, updated from the CopyFileEx progress callback.
    /// </summary>
    private int gesamPrick;
    private System.Diagnostics.Stopwatch tickWatch = new System.Diagnostics.Stopwatch();
    /// <summary>
    /// Counts timer ticks down to the next speed and remaining-time estimate; the first estimate
    /// comes after 200 ticks and later ones every 41.
    /// </summary>
    private int mysecond = 200;

    /// <summary>
    /// Shortens a path with an ellipsis so it fits a buffer of cchMax characters, the terminating
    /// null included.
    /// </summary>
    [DllImport("shlwapi.dll", CharSet = CharSet.Auto)]
    private static extern bool PathCompactPathEx([Out] StringBuilder pszOut, string szPath, int cchMax, int dwFlags);

    #region Fortschritt ermitteln
    public sealed partial class FileCopier
    {
        // CopyFileEx Function http://msdn.microsoft.com/library/default.asp?
        // url=/library/en-us/fileio/base/copyfileex.asp
        [DllImport("Kernel32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        private static extern bool CopyFileEx(
        string lpExistingFileName,
        string lpNewFileName,
        CopyProgressRoutine lpProgressRoutine,
        IntPtr lpData,
        ref bool pbCancel,
        int dwCopyFlags);

        public FileCopier()
        {
        }

        // copies over CopyFileEx, handing its progress to the callback; a failed copy throws
        public static void CopyFile(System.IO.FileInfo source, System.IO.FileInfo destination, CopyFileOptions options, CopyProgressCallback callback)
        {
            // Passed by reference to CopyFileEx as its cancel flag; nothing here sets it, so the
            // copy runs to the end or fails.
            bool cancel = false;
            CopyProgressRoutine routine = delegate(long total, long transferred, long streamSize, long streamTransferred, int stream, int reason, IntPtr sourceFile, IntPtr destinationFile, IntPtr data)
            {
                // A zero total is not passed on, because CopyProgressChanged divides by
                // totalFileSize; otherwise the callback's CopyProgressResult goes back to
                // CopyFileEx as an int.
                return total == 0 ? (int)CopyProgressResult.Continue : (int)callback(source, destination, null, total, transferred);
            };
            // CopyFileEx returns false on failure, and SetLastError = true on the import lets
            // GetLastWin32Error read the code for the exception.
            if (!CopyFileEx(source.FullName, destination.FullName, routine, IntPtr.Zero, ref cancel, (int)options))
            {
                throw new System.ComponentModel.Win32Exception(Marshal.GetLastWin32Error());
            }
        }

        /// <summary>
        /// Bundles a source, a destination, a progress handler and user data as given to its
        /// constructor.
        /// </summary>
        internal sealed class CopyState
        {
            private System.IO.FileInfo SourceFile;
            private System.IO.FileInfo DestinationFile;
            private CopyProgressCallback ProgressHandler;
            private object UserData;
            public CopyState(System.IO.FileInfo source, System.IO.FileInfo destination, CopyProgressCallback progressHandler, object userData)
            {
                SourceFile = source;
                DestinationFile = destination;
                ProgressHandler = progressHandler;
                UserData = userData;
            }
        }

        //P/Invoke for FileCopyProgressRoutine 
        internal delegate int CopyProgressRoutine(
        long TotalFileSize,
        long TotalBytesTransferred,
        long StreamSize,
        long StreamBytesTransferred,
        int StreamNumber,
        int CallbackReason,
        IntPtr SourceFile,
        IntPtr DestinationFile,
        IntPtr Data);
    }

    /// <summary>
    /// Same shape as AddLogEntry: an entry type and its text.
    /// </summary>
    public delegate void LogHandler(string typ, string value);

    // ProgressHandler type has parameters defined 
    // so information regarding transfer can be used.
    public delegate CopyProgressResult CopyProgressCallback(FileInfo source, FileInfo destination, object userData, long totalFileSize, long totalBytesTransferred);

    /// <summary>
    /// Turns the byte counts into a whole percentage, for example 50 MB of 200 MB gives 25; the
    /// 100L keeps the multiplication in long.
    /// </summary>
    private CopyProgressResult CopyProgressChanged(FileInfo source, FileInfo destination, object userData, long totalFileSize, long totalBytesTransferred)
    {
        gesamPrick = (int)(totalBytesTransferred * 100L / totalFileSize);
        return CopyProgressResult.Continue;
    }

    /// <summary>
    /// Handles a destination that already exists. Content equal to the destination (per
    /// AppState.FilesEqual) counts as a skip and takes the file's size out of TotalBytes, so the
    /// remaining-time estimate leaves it out. Otherwise it tries numbered names starting at index
    /// eceptioncount: it copies to the first free one, skips if a numbered file has equal content,
    /// and recurses with the next index while the numbered files exist with different content.
    /// </summary>
    public void CopyFileWithRetry(string source, string destination, int eceptioncount)
    {
        int eceptioncounter = eceptioncount;
        try
        {
            if (!AppState.FilesEqual(source, destination))
            {
                int i;
                // Every path through the body ends in break, so each call checks one index; later
                // indices come from the recursive call with eceptioncounter set to i + 1.
                for (i = eceptioncount; i < 500000; i++)
                {
                    eceptioncounter = i + 1;
                    string file_name = Path.GetFileNameWithoutExtension(destination);
                    string file_name_extension = Path.GetExtension(destination);
                    string file_path = Path.GetDirectoryName(destination);

                    // Builds directory, name, a lookup separator, the index and the extension; for
                    // C:\a\b.txt and i = 2 this is C:\a\b, the separator, 2, then .txt.
                    string destination2 = file_path + "\\" + file_name + StringLookup.Get(-259601888) + i + file_name_extension;
                    if (!File.Exists(destination2))
                    {
                        AppState.CopyStopwatch.Start();
                        FileCopier.CopyFile(new FileInfo(source), new FileInfo(destination2), CopyFileOptions.None, new CopyProgressCallback(CopyProgressChanged));
                        AppState.CopyStopwatch.Stop();
                        // BytesDone feeds the speed estimate in the timer together with
                        // CopyStopwatch, which times only the copy calls.
                        AppState.BytesDone += new FileInfo(source).Length;
                        AppState.Stats.CopiedCount++;
                        break;
                    }
                    // A numbered file with different content means this index is taken, so the
                    // search moves on to the next one.
                    if (!AppState.FilesEqual(source, destination2))
                    {
                        CopyFileWithRetry(source, destination, eceptioncounter);
                        break;
                    }
                    // A numbered copy with equal content already exists, so the file counts as
                    // skipped and nothing is copied.
                    AppState.Stats.SkippedCount++;
                    AppState.Stats.TotalBytes -= new FileInfo(source).Length;
                    AddLogEntry(StringLookup.Get(-259617588), source + StringLookup.Get(-259617749) + destination + StringLookup.Get(-259617769));
                    break;
                }
            }
            else
            {
                AppState.Stats.SkippedCount++;
                AppState.Stats.TotalBytes -= new FileInfo(source).Length;
                AddLogEntry(StringLookup.Get(-259617588), source + StringLookup.Get(-259617749) + destination + StringLookup.Get(-259617769));
            }
        }
        catch (System.Exception ex)
        {
            // The exception may come between Start and Stop, so the stopwatch is stopped here to
            // keep it from timing anything but copies.
            AppState.CopyStopwatch.Stop();
            AddLogEntry(StringLookup.Get(-259616273), source + ": " + ex.Message);
        }
    }

    /// <summary>
    /// Same numbered-name search as CopyFileWithRetry but moves the file instead. When equal
    /// content is already present, the source is deleted, so the move still empties the source
    /// location.
    /// </summary>
    public void MoveFileWithRetry(string source, string destination, int eceptioncount)
    {
        int eceptioncounter = eceptioncount;
        try
        {
            if (!AppState.FilesEqual(source, destination))
            {
                int i;
                for (i = eceptioncount; i < 500000; i++)
                {
                    eceptioncounter = i + 1;
                    string file_name = Path.GetFileNameWithoutExtension(destination);
                    string file_name_extension = Path.GetExtension(destination);
                    string file_path = Path.GetDirectoryName(destination);

                    string destination2 = file_path + "\\" + file_name + StringLookup.Get(-259601888) + i + file_name_extension;
                    if (!File.Exists(destination2))
                    {
                        AppState.CopyStopwatch.Start();
                        System.IO.File.Move(source, destination2);
                        AppState.CopyStopwatch.Stop();
                        AppState.BytesDone += new FileInfo(source).Length;
                        AppState.Stats.MovedCount++;
                        break;
                    }
                    if (!AppState.FilesEqual(source, destination2))
                    {
                        MoveFileWithRetry(source, destination, eceptioncounter);
                        break;
                    }
                    AppState.Stats.SkippedCount++;
                    AppState.Stats.TotalBytes -= new FileInfo(source).Length;
                    // DeleteCurrentFile reads its path from file_path_comp, so the field must be
                    // set before the call; this overwrites the value delete mode uses.
                    file_path_comp = source;
                    // The deletion also adds to DeletedCount, on top of the SkippedCount increment
                    // above.
                    DeleteCurrentFile();
                    AddLogEntry(StringLookup.Get(-259617588), source + StringLookup.Get(-259617749) + destination + StringLookup.Get(-259617769));
                    break;
                }
            }
            else
            {
                AppState.Stats.SkippedCount++;
                AppState.Stats.TotalBytes -= new FileInfo(source).Length;
                file_path_comp = source;
                DeleteCurrentFile();
                AddLogEntry(StringLookup.Get(-259617588), source + StringLookup.Get(-259617749) + destination + StringLookup.Get(-259617769));
            }
        }
        catch (System.Exception ex)
        {
            AppState.CopyStopwatch.Stop();
            AddLogEntry(StringLookup.Get(-259616273), source + ": " + ex.Message);
        }
    }

    #endregion

    public FileProgressForm()
    {
        InitializeComponent();
    }
    /// <summary>
    /// ix picks the operation; val_Datei feeds Copy and Move and val_Ordner feeds Delete, while a
    /// non-null val_Ordner is also what RunWorker counts.
    /// </summary>
    public FileProgressForm(FileOperations.CopyMoveMode ix, FileOperations.FileItem[] val_Datei, string[] val_Ordner)
    {
        InitializeComponent();
        TopLevel = true;
        // The Windows Forms timer fires on the UI thread, so the tick handler may touch controls
        // while the worker only writes fields.
        tmr_r = new System.Windows.Forms.Timer();
        tmr_r.Interval = 10;
        tmr_r.Tick += tmr_r_Tick;
        tmr_r.Start();

        //Variablendefinition
        dat_count = 1;
        aim_method = ix;
        SourceDaten_File = val_Datei;
        SourceDaten_Folder = val_Ordner;

        // Delete and Copy show the same heading text; Move uses its own.
        switch (ix)
        {
            case FileOperations.CopyMoveMode.Delete:
                txtcopyfile.Text = StringLookup.Get(-259617396);
                break;
            case FileOperations.CopyMoveMode.Copy:
                txtcopyfile.Text = StringLookup.Get(-259617396);
                break;
            case FileOperations.CopyMoveMode.Move:
                txtcopyfile.Text = StringLookup.Get(-259617283);
                break;
        }
        // Started last, because RunWorker reads aim_method and the source arrays assigned above.
        thrimpag = new Thread(RunWorker);
        thrimpag.Start();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region <W> Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileProgressForm));
        this.progressBar1 = new DevExpress.XtraEditors.ProgressBarControl();
        this.txtcopyfile = new DevExpress.XtraEditors.LabelControl();
        this.label2 = new DevExpress.XtraEditors.LabelControl();
        this.percent = new DevExpress.XtraEditors.LabelControl();
        this.command1 = new DevExpress.XtraEditors.SimpleButton();
        this.command3 = new DevExpress.XtraEditors.SimpleButton();
        this.txtsource = new DevExpress.XtraEditors.LabelControl();
        this.label6 = new DevExpress.XtraEditors.LabelControl();
        this.progressBar02 = new DevExpress.XtraEditors.ProgressBarControl();
        this.lblSize = new DevExpress.XtraEditors.LabelControl();
        this.label7 = new DevExpress.XtraEditors.LabelControl();
        ((System.ComponentModel.ISupportInitialize)(this.progressBar1.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.progressBar02.Properties)).BeginInit();
        this.SuspendLayout();
        //	progressBar1
        this.progressBar1.Location = new System.Drawing.Point(12, 108);
        this.progressBar1.Name = "ProgressBar1";
        this.progressBar1.Properties.NullText = "{0}%";
        this.progressBar1.Properties.ShowTitle = true;
        this.progressBar1.Properties.Step = 1;
        this.progressBar1.Size = new System.Drawing.Size(542, 23);
        this.progressBar1.TabIndex = 0;
        //	txtcopyfile
        this.txtcopyfile.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
        this.txtcopyfile.Appearance.Options.UseFont = true;
        this.txtcopyfile.Appearance.Options.UseTextOptions = true;
        this.txtcopyfile.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
        this.txtcopyfile.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        this.txtcopyfile.Location = new System.Drawing.Point(138, 23);
        this.txtcopyfile.Name = "txtcopyfile";
        this.txtcopyfile.Size = new System.Drawing.Size(66, 20);
        this.txtcopyfile.TabIndex = 1;
        this.txtcopyfile.Text = "Hashing";
        //	label2
        this.label2.Location = new System.Drawing.Point(220, 30);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(22, 13);
        this.label2.TabIndex = 2;
        this.label2.Text = "<DateiName>";
        //	Percent
        this.percent.Appearance.Font = new System.Drawing.Font("Tahoma", 30F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
        this.percent.Appearance.Options.UseFont = true;
        this.percent.Appearance.Options.UseTextOptions = true;
        this.percent.Location = new System.Drawing.Point(26, 23);
        this.percent.Name = "Percent";
        this.percent.Size = new System.Drawing.Size(59, 46);
        this.percent.TabIndex = 5;
        this.percent.Text = "0%";
        //	command1
        this.command1.Location = new System.Drawing.Point(398, 179);
        this.command1.Name = "command1";
        this.command1.Size = new System.Drawing.Size(75, 23);
        this.command1.TabIndex = 6;
        this.command1.Text = "Pause";
        this.command1.Click += new System.EventHandler(Command1_Click);
        //	command3
        this.command3.Location = new System.Drawing.Point(479, 179);
        this.command3.Name = "command3";
        this.command3.Size = new System.Drawing.Size(75, 23);
        this.command3.TabIndex = 7;
        this.command3.Text = "Abbrechen";
        this.command3.Click += new System.EventHandler(Command3_Click);
        //	txtsource
        this.txtsource.Location = new System.Drawing.Point(220, 60);
        this.txtsource.Name = "txtsource";
        this.txtsource.Size = new System.Drawing.Size(22, 13);
        this.txtsource.TabIndex = 9;
        this.txtsource.Text = "<DateiName>";
        //	label6
        this.label6.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
        this.label6.Appearance.Options.UseFont = true;
        this.label6.Location = new System.Drawing.Point(169, 55);
        this.label6.Name = "label6";
        this.label6.Size = new System.Drawing.Size(35, 20);
        this.label6.TabIndex = 8;
        this.label6.Text = "aktuell";
        //	progressBar02
        this.progressBar02.Location = new System.Drawing.Point(12, 143);
        this.progressBar02.Name = "progressBar02";
        this.progressBar02.Properties.ShowTitle = true;
        this.progressBar02.Properties.Step = 1;
        this.progressBar02.Size = new System.Drawing.Size(542, 23);
        this.progressBar02.TabIndex = 11;
        //	dispspeed
        this.lblSize.Location = new System.Drawing.Point(16, 185);
        this.lblSize.Name = "dispspeed";
        this.lblSize.Size = new System.Drawing.Size(0, 13);
        this.lblSize.TabIndex = 12;
        //	label7
        this.label7.Appearance.BackColor = System.Drawing.SystemColors.Control;
        this.label7.Appearance.Options.UseBackColor = true;
        this.label7.Location = new System.Drawing.Point(269, 114);
        this.label7.Name = "label7";
        this.label7.Size = new System.Drawing.Size(24, 13);
        this.label7.TabIndex = 4;
        this.label7.Text = "von";
        //	cuf_hash
        this.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.Appearance.Options.UseFont = true;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(564, 213);
        this.Controls.Add(lblSize);
        this.Controls.Add(progressBar02);
        this.Controls.Add(txtsource);
        this.Controls.Add(label6);
        this.Controls.Add(command3);
        this.Controls.Add(command1);
        this.Controls.Add(percent);
        this.Controls.Add(label7);
        this.Controls.Add(label2);
        this.Controls.Add(txtcopyfile);
        this.Controls.Add(progressBar1);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.MaximizeBox = false;
        this.Name = "cuf_hash";
        this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Hashing";
        this.TopMost = true;
        this.Load += new System.EventHandler(FileProgressForm_Load);
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(FileProgressForm_FormClosing);
        ((System.ComponentModel.ISupportInitialize)(this.progressBar1.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.progressBar02.Properties)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }
    #endregion

    #region <E> Events
    /// <summary>
    /// Runs every 10 ms on the UI thread: it refreshes the main view, finishes the form once the
    /// worker has set isfine, and while the worker is running copies the shared progress fields
    /// into the controls.
    /// </summary>
    private void tmr_r_Tick(object sender, EventArgs e)
    {
        if (AppState.NotificationsEnabled)
        {
            Program.mainForm.RefreshView();
        }


        if (isfine)
        {
            // The end time is recorded here before the form closes, for the run's statistics.
            AppState.Stats.EndTime = DateTime.Now.TimeOfDay;
            thrimpag.Abort();
            do
            {
            } while (thrimpag.ThreadState == System.Threading.ThreadState.AbortRequested);
            if (AppState.NotificationsEnabled)
            {
                Program.trayNotifier.ShowNotice(StringLookup.Get(-259617297), StringLookup.Get(-259617341), string.Empty, string.Empty);
            }
            // FormClosing compares percent.Text with this same lookup string, so this must be set
            // before Close() or the close would be cancelled.
            percent.Text = StringLookup.Get(-259617475);
            Program.appService.UpdateStatus(string.Empty, AppServices.AccessLevel.Idle);
            DialogResult = DialogResult.OK;
            tmr_r.Stop();
            Close();
        }


        // Only a running worker updates the display, so a paused or finished worker leaves the
        // last values shown.
        if (thrimpag.ThreadState == System.Threading.ThreadState.Running)
        {
            #region MyRegion
            try
            {
                tickWatch.Start();
                percent.Text = fin_pos + StringLookup.Get(-259599403); //Gesamt
                Program.appService.UpdateStatus(fin_pos + StringLookup.Get(-259617494) + dat_count + StringLookup.Get(-259599384) + dat_count_ges + StringLookup.Get(-259617520), AppServices.AccessLevel.Busy);
                progressBar1.Position = (int)(fin_pos); //Gesamt
                StringBuilder buffer = new StringBuilder(60);
                // label2 shows the shortened source path and txtsource below shows the shortened
                // destination.
                PathCompactPathEx(buffer, dsatz.Source, 60, 0);
                label2.Text = buffer.ToString();     //Source


                progressBar02.Position = gesamPrick; //Ziel
                StringBuilder buffer2 = new StringBuilder(60);
                PathCompactPathEx(buffer2, dsatz.Destination, 60, 0);
                txtsource.Text = buffer2.ToString();  //Ziel

                // Shows the current item number and the total joined by a lookup separator, for
                // example 3 and 10.
                label7.Text = dat_count + StringLookup.Get(-259599384) + dat_count_ges; //Anzeige der Dateianzahl

                if (mysecond == 0)
                {
                    // Bytes still to do in whole MiB, truncated; for example 150 MiB total with 50
                    // MiB done gives 100.
                    int erg_Bytes_all = (int)((AppState.Stats.TotalBytes - AppState.BytesDone) / 1024L / 1024L);
                    // Bytes per millisecond divided by 1024; 52,428,800 bytes in 5,000 ms gives
                    // 10.24. Max(...,1) avoids dividing by zero before any copy has been timed.
                    double speed = AppState.BytesDone / (double)Math.Max(AppState.CopyStopwatch.ElapsedMilliseconds, 1L) / 1024.0;
                    // Remaining MiB divided by the speed, truncated: 100 / 10.24 gives 9. A zero
                    // speed gives 0.
                    int durchschnitt_mb = speed > 0 ? (int)(erg_Bytes_all / speed) : 0;
                    // Splits the seconds into hours, minutes and seconds: 3725 gives 1, then a =
                    // 125, b = 2 and c = 5.
                    int hours = durchschnitt_mb / 3600;
                    int a, b, c;
                    a = durchschnitt_mb % 3600;
                    b = a / 60;
                    c = a % 60;
                    string time_Rest = hours + StringLookup.Get(-259598756) + b + StringLookup.Get(-259598756) + c;
                    lblSize.Text = (StringLookup.Get(-259617505) + speed.ToString("0.0") + StringLookup.Get(-259617418) + time_Rest);
                    mysecond = 40;
                }
                else
                {
                    mysecond -= 1;
                }


                // Built on every running tick, so with notifications enabled a tray notice goes
                // out every 10 ms tick.
                string doinfo = string.Empty;
                doinfo = doinfo + StringLookup.Get(-259617450) + (int)(fin_pos) + StringLookup.Get(-259617457);
                doinfo = doinfo + StringLookup.Get(-259617611) + dsatz.Source + StringLookup.Get(-259617621) + dsatz.Destination;
                if (AppState.NotificationsEnabled)
                {
                    Program.trayNotifier.ShowNotice(StringLookup.Get(-259617297), doinfo, string.Empty, string.Empty);
                }

                tickWatch.Stop();
            }
            catch
            {
                //kein Handling
            }
            #endregion
        }
    }
    /// <summary>
    /// tmpstr holds a text record of the run that grows in RunWorker, CopyCurrentFile and
    /// MoveCurrentFile.
    /// </summary>
    private string myFullName
    {
        get { return tmpstr; }
    }
    private void SetMyFullName(string value)
    {
        tmpstr = value;
    }

    /// <summary>
    /// Adds a row of type, text and the current time to the shared log list; it is called from the
    /// worker thread.
    /// </summary>
    public void AddLogEntry(string typ, string value)
    {
        AppState.Stats.LogEntries.Add(new ListViewItem(new string[] { typ, value, DateTime.Now.ToString() }));
    }

    /// <summary>
    /// Runs on the worker thread: it counts the inputs, processes each item for the chosen mode,
    /// and sets fin_pos to 100 and isfine at the end.
    /// </summary>
    public void RunWorker()
    {
        // Makes a time-of-day string in which two separator strings are replaced with a third
        // lookup string.
        file_TimeOfDay = DateTime.Now.TimeOfDay.ToString().Replace(StringLookup.Get(-259598756), StringLookup.Get(-259601888)).Replace(StringLookup.Get(-259591211), StringLookup.Get(-259601888));
        SetMyFullName(StringLookup.Get(-259617642) + file_TimeOfDay);
        SetMyFullName(myFullName + StringLookup.Get(-259617662));

        int i, j;

        // The folder array, when given, sets the total even in Copy or Move mode; otherwise the
        // file array does.
        if (SourceDaten_Folder == null)
        {
            for (i = 0; i < SourceDaten_File.Length; i++)
            {
                if (SourceDaten_File[i] != null) //Dat Anzahl wird ermittelt
                {
                    dat_count_ges++;
                }
            }
        }
        else
        {
            for (i = 0; i < SourceDaten_Folder.Length; i++)
            {
                if (SourceDaten_Folder[i] != null) //Dat Anzahl wird ermittelt
                {
                    dat_count_ges++;
                }
            }
        }

        switch (aim_method)
        {
            case FileOperations.CopyMoveMode.Copy:
                // j runs over the first dat_count_ges slots; a null slot is skipped but still
                // advances dat_count.
                for (j = 0; j < dat_count_ges; j++)
                {
                    if (SourceDaten_File[j] != null)
                    {
                        // Integer percentage set before the item is processed: with 3 items it
                        // goes 33, 66, 100. With no items the loop does not run, so there is no
                        // division by zero.
                        fin_pos = (j + 1) * 100 / dat_count_ges;
                        dsatz = SourceDaten_File[j];
                        CopyCurrentFile();
                        OpenTargetFolders();
                    }
                    dat_count++;
                }
                break;
            case FileOperations.CopyMoveMode.Delete:
                // In delete mode each entry is a path, handed over through file_path_comp.
                for (j = 0; j < dat_count_ges; j++)
                {
                    if (SourceDaten_Folder[j] != null)
                    {
                        fin_pos = (j + 1) * 100 / dat_count_ges;
                        file_path_comp = SourceDaten_Folder[j];
                        DeleteCurrentFile();
                        OpenTargetFolders();
                    }
                    dat_count++;
                }
                break;
            case FileOperations.CopyMoveMode.Move:
                for (j = 0; j < dat_count_ges; j++)
                {
                    if (SourceDaten_File[j] != null)
                    {
                        fin_pos = (j + 1) * 100 / dat_count_ges;
                        dsatz = SourceDaten_File[j];
                        MoveCurrentFile();
                        OpenTargetFolders();
                    }
                    dat_count++;
                }
                break;
            // Other modes return without setting isfine, so the timer never closes the form by
            // itself.
            default:
                return;
        }
        // fin_pos is set before isfine so the final display reads 100.
        fin_pos = 100;
        isfine = true;
    }

    /// <summary>
    /// With the MasterPath_use setting off, opens a category folder in the shell the first time a
    /// destination path contains that folder's path as a substring. The calc_folder flags limit
    /// this to once per folder, and any failure is ignored.
    /// </summary>
    private void OpenTargetFolders()
    {
        try
        {
            if (!FileOrg.Properties.Settings.Default.MasterPath_use && !calc_folder1 && dsatz.Destination.Contains(AppState.Stats.MusicFolder))
            {
                System.Diagnostics.Process.Start(AppState.Stats.MusicFolder);
                calc_folder1 = true;
            }
            if (!FileOrg.Properties.Settings.Default.MasterPath_use && !calc_folder2 && dsatz.Destination.Contains(AppState.Stats.ImageFolder))
            {
                System.Diagnostics.Process.Start(AppState.Stats.ImageFolder);
                calc_folder2 = true;
            }
            if (!FileOrg.Properties.Settings.Default.MasterPath_use && !calc_folder4 && dsatz.Destination.Contains(AppState.Stats.VideoFolder))
            {
                System.Diagnostics.Process.Start(AppState.Stats.VideoFolder);
                calc_folder4 = true;
            }
            if (!FileOrg.Properties.Settings.Default.MasterPath_use && !calc_folder3 && dsatz.Destination.Contains(AppState.Stats.OtherFolder))
            {
                System.Diagnostics.Process.Start(AppState.Stats.OtherFolder);
                calc_folder3 = true;
            }
        }
        catch (System.Exception)
        {
        }
    }

    /// <summary>
    /// Copies dsatz to its destination and creates the target directory first. A free destination
    /// is copied directly and added to the run text and to CopiedCount. An existing destination
    /// goes to the numbered-name search, and so does any exception, after the stopwatch is stopped.
    /// </summary>
    private void CopyCurrentFile()
    {
        try
        {
            string targetFolder = Path.GetDirectoryName(dsatz.Destination);
            if (!Directory.Exists(targetFolder))
            {
                Directory.CreateDirectory(targetFolder);
            }
            if (!File.Exists(dsatz.Destination))
            {
                AppState.CopyStopwatch.Start();
                FileCopier.CopyFile(new FileInfo(dsatz.Source), new FileInfo(dsatz.Destination), CopyFileOptions.None, new CopyProgressCallback(CopyProgressChanged));
                AppState.CopyStopwatch.Stop();
                AppState.BytesDone += new FileInfo(dsatz.Source).Length;
                SetMyFullName(myFullName + StringLookup.Get(-259617600) + dsatz.Source + StringLookup.Get(-259620532) + dsatz.Destination + StringLookup.Get(-259603712));
                AppState.Stats.CopiedCount++;
            }
            else
            {
                CopyFileWithRetry(dsatz.Source, dsatz.Destination, 0);
            }
        }
        catch (System.Exception)
        {
            AppState.CopyStopwatch.Stop();
            try
            {
                CopyFileWithRetry(dsatz.Source, dsatz.Destination, 0);
            }
            catch (System.Exception)
            {
            }
        }
    }

    /// <summary>
    /// Same steps as CopyCurrentFile, but the file is moved and MovedCount is increased.
    /// </summary>
    private void MoveCurrentFile()
    {
        try
        {
            string targetFolder = Path.GetDirectoryName(dsatz.Destination);
            if (!Directory.Exists(targetFolder))
            {
                Directory.CreateDirectory(targetFolder);
            }
            if (!File.Exists(dsatz.Destination))
            {
                AppState.CopyStopwatch.Start();
                System.IO.File.Move(dsatz.Source, dsatz.Destination);
                AppState.CopyStopwatch.Stop();
                AppState.BytesDone += new FileInfo(dsatz.Source).Length;
                SetMyFullName(myFullName + StringLookup.Get(-259617781) + dsatz.Source + StringLookup.Get(-259620532) + dsatz.Destination + StringLookup.Get(-259603712));
                AppState.Stats.MovedCount++;
            }
            else
            {
                MoveFileWithRetry(dsatz.Source, dsatz.Destination, 0);
            }
        }
        catch (System.Exception)
        {
            AppState.CopyStopwatch.Stop();
            try
            {
                MoveFileWithRetry(dsatz.Source, dsatz.Destination, 0);
            }
            catch (System.Exception)
            {
            }
        }
    }

    /// <summary>
    /// Deletes the path in file_path_comp. File.Delete does not throw for a missing file, so a
    /// missing file still counts as deleted, while real failures are logged as errors.
    /// </summary>
    private void DeleteCurrentFile()
    {
        try
        {
            System.IO.File.Delete(file_path_comp);
            AppState.Stats.DeletedCount++;
        }
        catch (System.Exception ex)
        {
            AddLogEntry(StringLookup.Get(-259616273), file_path_comp + ": " + ex.Message);
        }
    }

    private void FileProgressForm_Load(object sender, EventArgs e)
    {

    }
    /// <summary>
    /// Cancels any close until the finish text is shown or Execute_stop has set dfstop, so the
    /// window can't be closed while the worker runs.
    /// </summary>
    private void FileProgressForm_FormClosing(object sender, FormClosingEventArgs e)
    {
        if (percent.Text != StringLookup.Get(-259617475))
        {
            if (dfstop)
            {
                return;
            }
            e.Cancel = true;
        }
    }

    /// <summary>
    /// Toggles pause: a running worker is suspended and the button stays disabled until the
    /// suspension takes effect; otherwise the worker is resumed. Each branch sets its own caption.
    /// </summary>
    private void Command1_Click(object sender, EventArgs e)
    {
        if (thrimpag.ThreadState == System.Threading.ThreadState.Running)
        {
            thrimpag.Suspend();
            command1.Enabled = false;
            do
            {
            } while (thrimpag.ThreadState == System.Threading.ThreadState.SuspendRequested);
            command1.Enabled = true;
            command1.Text = StringLookup.Get(-259617694);
        }
        else
        {
            thrimpag.Resume();
            command1.Enabled = true;
            command1.Text = StringLookup.Get(-259617198);
        }
    }
    private void Command3_Click(object sender, EventArgs e)
    {
        Execute_stop();
    }
    /// <summary>
    /// Stops the run from the cancel button, records the end time, shows a cancel notice and closes
    /// the form with DialogResult.Abort.
    /// </summary>
    private void Execute_stop()
    {
        AppState.IsRunning = false;
        // A suspended thread is resumed first, because Thread.Abort on a suspended thread throws
        // ThreadStateException.
        if (thrimpag.ThreadState == System.Threading.ThreadState.Suspended)
        {
            thrimpag.Resume();
            do
            {
            } while (thrimpag.ThreadState == System.Threading.ThreadState.Suspended);
        }
        thrimpag.Abort();
        do
        {
        } while (thrimpag.ThreadState == System.Threading.ThreadState.StopRequested);
        tmr_r.Stop();
        AppState.Stats.EndTime = DateTime.Now.TimeOfDay;
        thrimpag.Abort();
        DialogResult = DialogResult.Abort;
        percent.Text = StringLookup.Get(-259617683);
        AppState.IsRunning = false;
        Program.trayNotifier.ShowNotice(StringLookup.Get(-259617697), StringLookup.Get(-259617862), StringLookup.Get(-259617843), StringLookup.Get(-259592615));
        // Must be set before Close() so FormClosing lets this close through.
        dfstop = true;
        Close();
    }

    #endregion
}
