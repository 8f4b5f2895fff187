using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

// The result of the last organize run (AppState.Stats): how many files of each kind, what was done
// with them, the time taken, the output folders and the log of the run.
public sealed class ConfigForm : XtraForm
{
    private IContainer components = null;
    private GroupBox grpFiles;
    private LabelControl lblCounts;
    private LabelControl lblDone;
    private LabelControl lblTime;
    private LabelControl lblFolders;
    private ListView lstLog;
    private ColumnHeader colType;
    private ColumnHeader colValue;
    private ColumnHeader colTime;
    private SimpleButton btnOk;

    public ConfigForm()
    {
        this.InitializeComponent();
        AppState.RunStats stats = AppState.Stats;
        TimeSpan taken = stats.EndTime - stats.StartTime;
        if (taken < TimeSpan.Zero)
        {
            taken += TimeSpan.FromDays(1);
        }
        this.lblCounts.Text = "Music: " + stats.MusicCount + "    Videos: " + stats.VideoCount
            + "    Images: " + stats.ImageCount + "    Other: " + stats.OtherCount;
        this.lblDone.Text = "Copied: " + stats.CopiedCount + "    Moved: " + stats.MovedCount
            + "    Skipped: " + stats.SkippedCount + "    Deleted: " + stats.DeletedCount;
        this.lblTime.Text = "Started: " + stats.StartTime.ToString(@"hh\:mm\:ss") + "    Finished: " + stats.EndTime.ToString(@"hh\:mm\:ss")
            + "    Time taken: " + taken.ToString(@"hh\:mm\:ss");
        this.lblFolders.Text = "Music folder: " + stats.MusicFolder + Environment.NewLine
            + "Video folder: " + stats.VideoFolder + Environment.NewLine
            + "Image folder: " + stats.ImageFolder + Environment.NewLine
            + "Other folder: " + stats.OtherFolder;
        foreach (ListViewItem entry in stats.LogEntries)
        {
            this.lstLog.Items.Add((ListViewItem)entry.Clone());
        }
    }

    private void btnOk_Click(object sender, EventArgs e)
    {
        this.DialogResult = DialogResult.OK;
        this.Close();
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
        this.grpFiles = new GroupBox();
        this.lblCounts = new LabelControl();
        this.lblDone = new LabelControl();
        this.lblTime = new LabelControl();
        this.lblFolders = new LabelControl();
        this.lstLog = new ListView();
        this.colType = new ColumnHeader();
        this.colValue = new ColumnHeader();
        this.colTime = new ColumnHeader();
        this.btnOk = new SimpleButton();
        this.grpFiles.SuspendLayout();
        this.SuspendLayout();
        // 
        // grpFiles
        // 
        this.grpFiles.Controls.Add(this.lblCounts);
        this.grpFiles.Controls.Add(this.lblDone);
        this.grpFiles.Controls.Add(this.lblTime);
        this.grpFiles.Controls.Add(this.lblFolders);
        this.grpFiles.Location = new Point(12, 12);
        this.grpFiles.Name = "grpFiles";
        this.grpFiles.Size = new Size(560, 150);
        this.grpFiles.TabIndex = 0;
        this.grpFiles.TabStop = false;
        this.grpFiles.Text = "Organized files";
        // 
        // lblCounts
        // 
        this.lblCounts.Location = new Point(12, 20);
        this.lblCounts.Name = "lblCounts";
        this.lblCounts.TabIndex = 0;
        // 
        // lblDone
        // 
        this.lblDone.Location = new Point(12, 40);
        this.lblDone.Name = "lblDone";
        this.lblDone.TabIndex = 1;
        // 
        // lblTime
        // 
        this.lblTime.Location = new Point(12, 60);
        this.lblTime.Name = "lblTime";
        this.lblTime.TabIndex = 2;
        // 
        // lblFolders
        // 
        this.lblFolders.Location = new Point(12, 84);
        this.lblFolders.Name = "lblFolders";
        this.lblFolders.TabIndex = 3;
        // 
        // lstLog
        // 
        this.lstLog.Columns.AddRange(new ColumnHeader[] {
        this.colType,
        this.colValue,
        this.colTime});
        this.lstLog.FullRowSelect = true;
        this.lstLog.Location = new Point(12, 170);
        this.lstLog.Name = "lstLog";
        this.lstLog.Size = new Size(560, 200);
        this.lstLog.TabIndex = 1;
        this.lstLog.UseCompatibleStateImageBehavior = false;
        this.lstLog.View = View.Details;
        // 
        // colType
        // 
        this.colType.Text = "Type";
        this.colType.Width = 90;
        // 
        // colValue
        // 
        this.colValue.Text = "Value";
        this.colValue.Width = 320;
        // 
        // colTime
        // 
        this.colTime.Text = "Time";
        this.colTime.Width = 130;
        // 
        // btnOk
        // 
        this.btnOk.Location = new Point(497, 380);
        this.btnOk.Name = "btnOk";
        this.btnOk.Size = new Size(75, 23);
        this.btnOk.TabIndex = 2;
        this.btnOk.Text = "OK";
        this.btnOk.Click += new EventHandler(this.btnOk_Click);
        // 
        // ConfigForm
        // 
        this.AcceptButton = this.btnOk;
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(584, 415);
        this.Controls.Add(this.grpFiles);
        this.Controls.Add(this.lstLog);
        this.Controls.Add(this.btnOk);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "ConfigForm";
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = "Organize result";
        this.grpFiles.ResumeLayout(false);
        this.grpFiles.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
