/*
 * Shows a small always-on-top window in the bottom-right corner of the first screen that searches
 * the lines of FileDB.db in the application data folder as the user types. The constructor loads
 * every line and remembers the file length. Each text change compares the current length with that
 * value and reloads the lines first when they differ. Matching ignores case, and each existing
 * file whose name or second field contains the text is listed once. A user close only hides the
 * window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

public sealed class FileSearchForm : XtraForm
{
    private IContainer components = null;
    private DevExpress.XtraEditors.LabelControl labelEmergencySearch;
    private System.Windows.Forms.TextBox emergencyTxt;
    private System.Windows.Forms.FlowLayoutPanel listFlow;
    private DevExpress.XtraEditors.SimpleButton btnExit;
    private DevExpress.XtraEditors.LabelControl lblTimeSearch;
    private List<string> dbLines;
    private long filelengthDB;
    /// <summary>
    /// Paths already listed for the current query, so a line matching on both fields, or a path
    /// repeated on several lines, adds only one label.
    /// </summary>
    private List<string> listEntry;

    public FileSearchForm()
    {
        this.InitializeComponent();
        this.Left = Screen.AllScreens[0].WorkingArea.Width - this.Width - 1;
        this.Top = Screen.AllScreens[0].WorkingArea.Height - this.Height - 1;
        this.listEntry = new List<string>();
        // Both the length read and the line load throw if the database file is missing, so the
        // form cannot be built without it.
        this.filelengthDB = new FileInfo(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\FileDB.db").Length;
        this.dbLines = new List<string>();
        this.dbLines.AddRange(File.ReadAllLines(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\FileDB.db"));
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.labelEmergencySearch = new DevExpress.XtraEditors.LabelControl();
        this.emergencyTxt = new System.Windows.Forms.TextBox();
        this.listFlow = new System.Windows.Forms.FlowLayoutPanel();
        this.btnExit = new DevExpress.XtraEditors.SimpleButton();
        this.lblTimeSearch = new DevExpress.XtraEditors.LabelControl();
        this.SuspendLayout();
        // 
        // labelEmergencySearch
        // 
        this.labelEmergencySearch.AutoSize = true;
        this.labelEmergencySearch.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.labelEmergencySearch.Location = new System.Drawing.Point(2, 9);
        this.labelEmergencySearch.Name = "labelControl1";
        this.labelEmergencySearch.Size = new System.Drawing.Size(236, 26);
        this.labelEmergencySearch.TabIndex = 0;
        this.labelEmergencySearch.Text = "Emergency Search:\r\nYour search keywords is not found in our database.\r\nWe perform" +
" search in face of big data.";
        // 
        // emergencyTxt
        // 
        this.emergencyTxt.Location = new System.Drawing.Point(5, 51);
        this.emergencyTxt.Name = "emergencyTxt";
        this.emergencyTxt.Size = new System.Drawing.Size(233, 20);
        this.emergencyTxt.TabIndex = 1;
        this.emergencyTxt.TextChanged += new System.EventHandler(this.emergencyTxt_TextChanged);
        // 
        // listFlow
        // 
        this.listFlow.AutoScroll = true;
        this.listFlow.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
        this.listFlow.Location = new System.Drawing.Point(5, 77);
        this.listFlow.Name = "listFlow";
        this.listFlow.Size = new System.Drawing.Size(233, 209);
        this.listFlow.TabIndex = 2;
        this.listFlow.WrapContents = false;
        // 
        // btnExit
        // 
        this.btnExit.Location = new System.Drawing.Point(163, 296);
        this.btnExit.Name = "btnExit";
        this.btnExit.Size = new System.Drawing.Size(75, 23);
        this.btnExit.TabIndex = 3;
        this.btnExit.Text = "Hide";
        this.btnExit.Click += new System.EventHandler(this.Hide_Emergency);
        // 
        // lblTimeSearch
        // 
        this.lblTimeSearch.AutoSize = true;
        this.lblTimeSearch.Location = new System.Drawing.Point(12, 301);
        this.lblTimeSearch.Name = "lblTimeSearch";
        this.lblTimeSearch.Size = new System.Drawing.Size(35, 13);
        this.lblTimeSearch.TabIndex = 4;
        this.lblTimeSearch.Text = "labelControl1";
        // 
        // EmergencySearch
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(245, 342);
        this.ControlBox = false;
        this.Controls.Add(this.lblTimeSearch);
        this.Controls.Add(this.btnExit);
        this.Controls.Add(this.listFlow);
        this.Controls.Add(this.emergencyTxt);
        this.Controls.Add(this.labelEmergencySearch);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "EmergencySearch";
        this.ShowInTaskbar = false;
        this.Text = "EmergencySearch";
        this.TopMost = true;
        this.Load += new System.EventHandler(this.EmergencySearch_Load);
        this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.EmergencySearch_FormClosed);
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EmergencySearch_FormClosing);
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    private void emergencyTxt_TextChanged(object sender, EventArgs e)
    {
        this.callFindScreen();
        int totalcount = 0;
        Stopwatch search = new Stopwatch();
        search.Start();
        // Queries shorter than three characters return before clearing, so the previous results
        // stay on screen.
        if (this.emergencyTxt.Text == String.Empty)
        {
            return;
        }
        if (this.emergencyTxt.Text.Length < 3)
        {
            return;
        }
        // Disposing a control removes it from its parent's collection, so the controls are copied
        // to an array first to keep the enumeration intact.
        foreach (Control old in this.listFlow.Controls.Cast<Control>().ToArray())
        {
            old.Dispose();
        }
        this.listFlow.Controls.Clear();
        this.listEntry.Clear();
        this.listFlow.Hide();
        long newlength = new FileInfo(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\FileDB.db").Length;
        // File length is the only change test: an edit that leaves the size unchanged is not
        // picked up.
        if (newlength == this.filelengthDB)
        {
            int c;
            string path, name, fileName;
            string[] lproperty;
            double secondsSearch;
            for (c = 0; c < this.dbLines.Count; c++)
            {
                if (this.dbLines[c].ToLower().Contains(this.emergencyTxt.Text.ToLower()))
                {
                    path = string.Empty;
                    name = string.Empty;
                    fileName = string.Empty;
                    // Each line holds a path, then a second field, separated by '#:'; a line with
                    // fewer than two fields makes the index below throw. For 'C:\a\report.pdf#:Q3
                    // report', path is 'C:\a\report.pdf' and the file name is 'report.pdf'.
                    lproperty = this.dbLines[c].Split(new string[] { @"#:" }, StringSplitOptions.RemoveEmptyEntries);
                    path = lproperty[0];
                    name = lproperty[1];
                    fileName = Path.GetFileName(path);
                    // Match on the file name first.
                    if (fileName.ToLower().Contains(this.emergencyTxt.Text.ToLower()) && !this.listEntry.Contains(path) && File.Exists(path))
                    {
                        this.listFlow.Controls.Add(new PathLabelControl(path, FileOperations.MediaKind.Other));
                        this.listEntry.Add(path);
                        totalcount++;
                    }
                    // Then match on the second field.
                    if (name.ToLower().Contains(this.emergencyTxt.Text.ToLower()) && !this.listEntry.Contains(path) && File.Exists(path))
                    {
                        this.listFlow.Controls.Add(new PathLabelControl(path, FileOperations.MediaKind.Other));
                        this.listEntry.Add(path);
                        totalcount++;
                    }
                }
            }
            search.Stop();
            // For example, 250 elapsed milliseconds are shown as 0.25 sec.
            secondsSearch = search.Elapsed.TotalMilliseconds / 1000;
            this.lblTimeSearch.Text = totalcount.ToString() + " item found in " + secondsSearch.ToString() + " sec.";
            this.listFlow.Show();
            return;
        }
        this.dbLines.Clear();
        // The database changed, so reload its lines.
        this.dbLines.AddRange(File.ReadAllLines(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\FileDB.db"));
        this.filelengthDB = newlength;
        // The stored length now matches, so the repeat call takes the search branch, and its own
        // stopwatch times only the search, not the reload.
        this.emergencyTxt_TextChanged(sender, e);
    }

    private void callFindScreen()
    {
        this.Left = Screen.AllScreens[0].WorkingArea.Width - this.Width - 1;
        this.Top = Screen.AllScreens[0].WorkingArea.Height - this.Height - 1;
    }

    private void EmergencySearch_FormClosing(object sender, FormClosingEventArgs e)
    {
        // User closes are cancelled so the form is only hidden and can be shown again with its
        // results intact.
        if (e.CloseReason == CloseReason.UserClosing)
        {
            e.Cancel = true;
        }
        this.Hide();
    }

    private void EmergencySearch_FormClosed(object sender, FormClosedEventArgs e)
    {
        this.Hide();
    }

    protected override void OnClosed(EventArgs e)
    {
        this.Hide();
    }

    private void Hide_Emergency(object sender, EventArgs e)
    {
        this.Hide();
    }

    private void EmergencySearch_Load(object sender, EventArgs e)
    {
        this.callFindScreen();
        this.emergencyTxt.Focus();
    }
}
