/*
 * Holds three classes. SymmetricCipher builds a CBC-mode encryptor for one of four algorithms from
 * an ASCII key string. CountdownForm is a dialog whose OK button counts down on a one-second
 * timer. DirectoryScanForm scans folder trees on a BackgroundWorker. It lists subdirectories
 * holding no files, or holding only one file named Settings.Default.TagName, and can then delete
 * the listed directories. Each scan follows one path: _Source is set before RunWorkerAsync,
 * GetPaths fills listUserInput on the worker thread, and paths_RunWorkerCompleted reads that list
 * back on the UI thread.
 */
#region Using
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FileOrg.Properties;
using System.Security.Cryptography;
#endregion

public sealed class SymmetricCipher
{
    /// <summary>
    /// True only for a non-empty key; when false the provider keeps the random key it generated
    /// itself.
    /// </summary>
    private bool _withKey;
    private CryptoAlgorithm _mobjCryptoService;
    public byte[] Iv;
    private string _key = string.Empty;

    public SymmetricCipher(CryptoAlgorithm alg, string key)
    {
        if (key.Length == 0) { _withKey = false; }
        else { _withKey = true; }
        _key = key;
        _mobjCryptoService = alg;
    }

    // gets the Algorithm member variable
    public CryptoAlgorithm GetAlgorithm()
    {
        return _mobjCryptoService;
    }        

    public void SetAlgorithm(CryptoAlgorithm alg)
    {
        _mobjCryptoService = alg;
    }

    public ICryptoTransform CreateEncryptor()
    {
        // ASCII gives one byte per character, so an 8-character key becomes 8 bytes (64 bits),
        // which DES accepts; a length the algorithm rejects makes the Key setter throw.
        byte[] keyPassword = System.Text.Encoding.ASCII.GetBytes(_key);
        switch (_mobjCryptoService)
        {
            case CryptoAlgorithm.DES:
                DES des = new DESCryptoServiceProvider();
                des.Mode = CipherMode.CBC;
                if (_withKey) { des.Key = keyPassword; }
                // Each call creates a new provider with a fresh IV, so Iv only matches the
                // encryptor from the most recent call and must be read after it.
                Iv = des.IV;
                return des.CreateEncryptor();
            case CryptoAlgorithm.Rc2:
                RC2 rc2 = new RC2CryptoServiceProvider();
                rc2.Mode = CipherMode.CBC;
                if (_withKey) { rc2.Key = keyPassword; }
                Iv = rc2.IV;
                return rc2.CreateEncryptor();
            case CryptoAlgorithm.Rijndael:
                Rijndael rijndael = new RijndaelManaged();
                rijndael.Mode = CipherMode.CBC;
                if (_withKey) { rijndael.Key = keyPassword; }
                Iv = rijndael.IV;
                return rijndael.CreateEncryptor();
            case CryptoAlgorithm.TripleDes:
                TripleDES des3 = new TripleDESCryptoServiceProvider();
                des3.Mode = CipherMode.CBC;
                if (_withKey) { des3.Key = keyPassword; }
                Iv = des3.IV;
                return des3.CreateEncryptor();
        }
        // Reached for any enum value without a case above.
        throw new CryptographicException("Algorithm ID: '" + _mobjCryptoService + "' not supported.");
    }

    // ensures key character length is valid with the current algorithm
    public static bool IsValidKeySize(CryptoAlgorithm algo, int check)
    {
        // ValidKeySize tests check against the provider's legal sizes in bits, so an 8-character
        // ASCII key corresponds to check = 64.
        switch (algo)
        {
            case CryptoAlgorithm.DES:
                DES des = new DESCryptoServiceProvider();
                return des.ValidKeySize(check);
            case CryptoAlgorithm.Rc2:
                RC2 rc2 = new RC2CryptoServiceProvider();
                return rc2.ValidKeySize(check);
            case CryptoAlgorithm.Rijndael:
                Rijndael rij = new RijndaelManaged();
                return rij.ValidKeySize(check);
            case CryptoAlgorithm.TripleDes:
                TripleDES des3 = new TripleDESCryptoServiceProvider();
                return des3.ValidKeySize(check);
        }
        throw new CryptographicException("Algorithm ID: '" + algo + "' not supported.");
    }
}
public sealed class CountdownForm : DevExpress.XtraEditors.XtraForm
{
    System.Windows.Forms.Timer MainTimer;
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Button OKButton;
    private System.Windows.Forms.Button SourceButton;
    private System.Windows.Forms.Label MessageLabel;
    private System.Windows.Forms.PictureBox LogoPicture;
    private System.Windows.Forms.CheckBox chkBox_DontShow;
    /// <summary>
    /// Only the parameterless constructor keeps this default, and that constructor starts no timer,
    /// so no countdown runs.
    /// </summary>
    private int milliseconds = 30000;

    public CountdownForm()
    {
        InitializeComponent();
    }

    public CountdownForm(int Time)
    {
        InitializeComponent();
        this.TopLevel = true;
        // Before the first tick, one second after construction, OK keeps its designer state:
        // enabled and showing "OK".
        milliseconds = Time;
        MainTimer = new System.Windows.Forms.Timer();
        MainTimer.Interval = 1000;
        MainTimer.Tick += new EventHandler(counter);
        MainTimer.Start();
    }

    void counter(Object myObject, EventArgs myEventArgs)
    {
        // With Time = 3000, the ticks show "(2 seconds...)", then "(1 seconds...)" with OK
        // disabled; at 0 OK is enabled and the timer stops.
        milliseconds = milliseconds - 1000;
        if (milliseconds == 0) { OKButton.Enabled = true; }
        else { OKButton.Enabled = false; }

        if (milliseconds == 0)
        {                
            OKButton.Text = "OK";
            MainTimer.Stop();
        }
        else
        {
            OKButton.Text = "(" + (milliseconds / 1000).ToString() + " seconds...)";
        }
    }
    /// <summary>
    /// OK closes the dialog with Cancel; Source_Click returns DialogResult.OK only after a
    /// successful connection check.
    /// </summary>
    void OK_Click(object sender, EventArgs e) { DialogResult = DialogResult.Cancel; }
    void Source_Click(object sender, EventArgs e)
    {
        if (MainForm.ConnectionChecker.IsConnected())
        {
            System.Diagnostics.Process.Start("http://www.gnu.org/licenses/gpl.html"); DialogResult = DialogResult.OK;
        }
        else { MessageBox.Show("You must be connected to the internet to continue."); }
    }
    void Dont_Show(object sender, EventArgs e)
    {
        // The saved setting is the inverse of the checkbox, and it is written to disk on every
        // toggle.
        if (chkBox_DontShow.Checked) { Settings.Default.ShowMainTip = false; } else { Settings.Default.ShowMainTip = true; }
        Settings.Default.Save();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        // MainTimer is null when the parameterless constructor was used.
        if (disposing && MainTimer != null)
        {
            MainTimer.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CountdownForm));
        OKButton = new System.Windows.Forms.Button();
        SourceButton = new System.Windows.Forms.Button();
        MessageLabel = new System.Windows.Forms.Label();
        chkBox_DontShow = new System.Windows.Forms.CheckBox();
        LogoPicture = new System.Windows.Forms.PictureBox();
        ((System.ComponentModel.ISupportInitialize)LogoPicture).BeginInit();
        this.SuspendLayout();
        // OKButton
        OKButton.Location = new System.Drawing.Point(314, 172);
        OKButton.Name = StringLookup.Get(-259602582);
        OKButton.Size = new System.Drawing.Size(75, 23);
        OKButton.TabIndex = 0;
        OKButton.Text = "OK";
        OKButton.UseVisualStyleBackColor = true;
        OKButton.Click += new System.EventHandler(OK_Click);
        // SourceButton
        SourceButton.Font = new System.Drawing.Font(StringLookup.Get(-259602561), 8.25f, System.Drawing.FontStyle.Bold);
        SourceButton.Location = new System.Drawing.Point(395, 172);
        SourceButton.Name = StringLookup.Get(-259602612);
        SourceButton.Size = new System.Drawing.Size(123, 23);
        SourceButton.TabIndex = 1;
        SourceButton.Text = StringLookup.Get(-259588138);
        SourceButton.UseVisualStyleBackColor = true;
        SourceButton.Click += new System.EventHandler(Source_Click);
        // MessageLabel
        MessageLabel.AutoSize = true;
        MessageLabel.Font = new System.Drawing.Font(StringLookup.Get(-259597743), 8.5f);
        MessageLabel.Location = new System.Drawing.Point(182, 19);
        MessageLabel.Name = StringLookup.Get(-259602505);
        MessageLabel.Size = new System.Drawing.Size(312, 105);
        MessageLabel.TabIndex = 2;
        MessageLabel.Text = resources.GetString(StringLookup.Get(-259588147));
        // chkBox_DontShow
        chkBox_DontShow.AutoSize = true;
        chkBox_DontShow.Location = new System.Drawing.Point(12, 174);
        chkBox_DontShow.Name = StringLookup.Get(-259594877);
        chkBox_DontShow.Size = new System.Drawing.Size(154, 17);
        chkBox_DontShow.TabIndex = 4;
        chkBox_DontShow.Text = StringLookup.Get(-259588317);
        chkBox_DontShow.UseVisualStyleBackColor = true;
        chkBox_DontShow.CheckedChanged += new System.EventHandler(Dont_Show);
        // LogoPicture
        LogoPicture.Image = ImageResources.Logo();
        LogoPicture.Location = new System.Drawing.Point(12, 9);
        LogoPicture.Name = StringLookup.Get(-259602769);
        LogoPicture.Size = new System.Drawing.Size(153, 157);
        LogoPicture.TabIndex = 3;
        LogoPicture.TabStop = false;
        // CountdownForm
        this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(527, 204);
        this.ControlBox = false;
        this.Controls.Add(chkBox_DontShow);
        this.Controls.Add(LogoPicture);
        this.Controls.Add(MessageLabel);
        this.Controls.Add(SourceButton);
        this.Controls.Add(OKButton);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringLookup.Get(-259588351);
        this.ShowIcon = false;
        this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = StringLookup.Get(-259590977);
        this.TopMost = true;
        ((System.ComponentModel.ISupportInitialize)LogoPicture).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
public sealed class DirectoryScanForm : DevExpress.XtraEditors.XtraForm
{
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.SimpleButton OKButton;
    private System.Windows.Forms.TextBox folderUserInput;
    private System.ComponentModel.BackgroundWorker paths;
    private DevExpress.XtraEditors.LabelControl lblUserInput;
    private System.Windows.Forms.ListView userListView;
    private DevExpress.XtraEditors.SimpleButton CancelButtonControl;
    private System.Windows.Forms.Timer timer1;
    /// <summary>
    /// Queue of roots to scan. Index 0 is the current root, and the list is the caller's own
    /// object, so removals show up there too.
    /// </summary>
    private List<string> toBeProcessed;
    /// <summary>
    /// Set by the tick that starts a scan and cleared on completion, so the timer never starts a
    /// second scan while one runs.
    /// </summary>
    private bool isApplicationRunning;
    private string[] userListViewPaths;
    private string _Source;
    private List<string> listUserInput;

    public DirectoryScanForm(List<string> list)
    {
        InitializeComponent(); this.TopLevel = true;
        // Ticks at the default 100 ms interval.
        timer1 = new System.Windows.Forms.Timer();
        toBeProcessed = list;
        timer1.Tick += new EventHandler(timer1_Tick);
        isApplicationRunning = false;
        timer1.Start();
    }

    public DirectoryScanForm()
    {
        InitializeComponent();
        _Source = string.Empty;
    }

    public DirectoryScanForm(string[] paths)
    {
        // Drops repeated paths and keeps first-occurrence order, for example {a, b, a} gives a, b.
        InitializeComponent(); List<string> final = new List<string>();
        for (int x = 0; x < paths.Length; x++)
        {
            if (!final.Contains( paths[x] ))
            {
                final.Add(paths[x]);
            }
        }
        userListViewPaths = new string[final.Count];
        final.CopyTo(userListViewPaths);
        for(int x = 0;x<userListViewPaths.Length;x++)
        {
            userListView.Items.Add(new System.Windows.Forms.ListViewItem(userListViewPaths[x]));
        }
        _Source = string.Empty;
    }
    void GetPaths(object sender, DoWorkEventArgs e)
    {
        System.ComponentModel.BackgroundWorker worker = sender as System.ComponentModel.BackgroundWorker;
        listUserInput = new List<string>();
         
        // Lists every directory below _Source but not _Source itself. An exception here or in the
        // loop ends up in e.Error in the completion handler.
        string[] dirs = System.IO.Directory.GetDirectories(_Source, "*", System.IO.SearchOption.AllDirectories);
        for (int dir = 0; dir < dirs.Length; dir++)
        {
            worker.ReportProgress(0, dirs[dir].ToString());
            // Counts files recursively. A directory whose only descendant file sits in a child
            // directory has a count of 1 but no direct files, so only the child gets listed.
            string[] files = System.IO.Directory.GetFiles(dirs[dir], "*", System.IO.SearchOption.AllDirectories);
            if (files.Length == 0)
            {
                listUserInput.Add(dirs[dir]);
            }
            if (files.Length == 1)
            {
                string[] subFiles = System.IO.Directory.GetFiles(dirs[dir]);
                if (subFiles.Length == 1 && System.IO.Path.GetFileName(subFiles[0]) == Settings.Default.TagName)
                {
                    // Adds the tag file's path, not its directory; Cancel_Click's Directory.Exists
                    // is false for a file, so this entry is never deleted.
                    listUserInput.Add(subFiles[0]);
                }
            }
        }
    }
    void OK_Click(object sender, EventArgs e)
    {
        // The IsBusy check stops a second RunWorkerAsync from throwing while a scan is running.
        if (System.IO.Directory.Exists(folderUserInput.Text) && !paths.IsBusy)
        {
            _Source = folderUserInput.Text; paths.RunWorkerAsync();
        }
    }
    void UserInput_Load(object sender, EventArgs e)
    {

    }
    void user_status_change(object sender, ProgressChangedEventArgs e) { lblUserInput.Text = e.UserState.ToString(); }
    void paths_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
    {
        // Results are appended to what the list already shows. After an error, the entries found
        // before the failure still get listed.
        for (int x = 0; x < listUserInput.Count; x++)
        {
            userListView.Items.Add(new System.Windows.Forms.ListViewItem(listUserInput[x]));
        }
        lblUserInput.Text = e.Error == null ? string.Empty : e.Error.Message;
        if (toBeProcessed != null && toBeProcessed.Count > 0)
        {
            // Removes the queue head whichever path started the scan.
            toBeProcessed.RemoveAt(0);
        }
        isApplicationRunning = false;
    }
    void timer1_Tick(object sender, EventArgs e)
    {
        if (!isApplicationRunning)
        {
            isApplicationRunning = true;
            // With an empty queue the flag stays set, so later ticks do nothing until a completed
            // scan clears it.
            if (toBeProcessed.Count > 0)
            {                    
                if (System.IO.Directory.Exists(toBeProcessed[0]))
                {
                    _Source = toBeProcessed[0]; 
                    paths.RunWorkerAsync();
                }
                else
                {
                    // Drops a root that no longer exists and clears the flag so the next tick
                    // tries the following entry.
                    toBeProcessed.RemoveAt(0);
                    isApplicationRunning = false;
                }
            }
        }
    }
    void Cancel_Click(object sender, EventArgs e)
    {
        // a folder is listed before the folders in it: those go first
        for (int x = userListView.Items.Count - 1; x >= 0; x--)
        {
            System.Windows.Forms.ListViewItem item = userListView.Items[x];
            if (System.IO.Directory.Exists(item.Text))
            {
                // A non-recursive Delete throws on a directory that is not empty; that exception
                // is swallowed and the item stays listed.
                try { System.IO.Directory.Delete(item.Text); }
                catch (Exception) { }
            }
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        if (disposing && timer1 != null)
        {
            // timer1 exists only when the list constructor was used.
            timer1.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        OKButton = new DevExpress.XtraEditors.SimpleButton();
        folderUserInput = new System.Windows.Forms.TextBox();
        paths = new System.ComponentModel.BackgroundWorker();
        lblUserInput = new DevExpress.XtraEditors.LabelControl();
        userListView = new System.Windows.Forms.ListView();
        CancelButtonControl = new DevExpress.XtraEditors.SimpleButton();
        this.SuspendLayout();
        // OKButton
        OKButton.Location = new System.Drawing.Point(343, 25);
        OKButton.Name = StringLookup.Get(-259602582);
        OKButton.Size = new System.Drawing.Size(75, 23);
        OKButton.TabIndex = 0;
        OKButton.Text = StringLookup.Get(-259589751);
        OKButton.Click += new System.EventHandler(OK_Click);
        // folderUserInput
        folderUserInput.Location = new System.Drawing.Point(20, 25);
        folderUserInput.Name = StringLookup.Get(-259602787);
        folderUserInput.Size = new System.Drawing.Size(296, 21);
        folderUserInput.TabIndex = 1;
        // paths
        paths.WorkerReportsProgress = true;
        paths.WorkerSupportsCancellation = true;
        paths.DoWork += new System.ComponentModel.DoWorkEventHandler(GetPaths);
        paths.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(paths_RunWorkerCompleted);
        paths.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(user_status_change);
        // lblUserInput
        lblUserInput.AutoSize = true;
        lblUserInput.Location = new System.Drawing.Point(17, 385);
        lblUserInput.Name = StringLookup.Get(-259602505);
        lblUserInput.Size = new System.Drawing.Size(35, 13);
        lblUserInput.TabIndex = 3;
        lblUserInput.Text = StringLookup.Get(-259602505);
        // userListView
        userListView.Location = new System.Drawing.Point(20, 51);
        userListView.Name = StringLookup.Get(-259599112);
        userListView.Size = new System.Drawing.Size(398, 314);
        userListView.TabIndex = 4;
        userListView.UseCompatibleStateImageBehavior = false;
        userListView.View = System.Windows.Forms.View.List;
        // CancelButtonControl
        CancelButtonControl.Location = new System.Drawing.Point(343, 372);
        CancelButtonControl.Name = StringLookup.Get(-259602612);
        CancelButtonControl.Size = new System.Drawing.Size(75, 23);
        CancelButtonControl.TabIndex = 5;
        CancelButtonControl.Text = StringLookup.Get(-259594499);
        CancelButtonControl.Click += new System.EventHandler(Cancel_Click);
        // DirectoryScanForm
        this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(437, 410);
        this.Controls.Add(CancelButtonControl);
        this.Controls.Add(userListView);
        this.Controls.Add(lblUserInput);
        this.Controls.Add(folderUserInput);
        this.Controls.Add(OKButton);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
        this.Name = StringLookup.Get(-259589643);
        this.Text = StringLookup.Get(-259589643);
        this.Load += new System.EventHandler(UserInput_Load);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
