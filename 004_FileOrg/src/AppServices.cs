using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

// The toolbox window: the program's access level and its status line.
// SetAccess sets the level that ImportFiles checks; the status updates only show what is going on.
public sealed class AppServices : XtraForm
{
    public enum AccessLevel
    {
        Idle,
        Busy,
        Normal,
        Full,
        Process
    }

    private IContainer components = null;
    private LabelControl lblStatus;
    private LabelControl lblAccess;
    private AccessLevel currentAccess;

    public AppServices()
    {
        this.InitializeComponent();
        this.currentAccess = AccessLevel.Idle;
    }

    public AccessLevel CurrentAccess
    {
        get { return this.currentAccess; }
    }

    public void SetAccess(string status, AccessLevel level)
    {
        this.currentAccess = level;
        this.UpdateStatus(status, level);
    }

    public void UpdateStatus(string status, AccessLevel level)
    {
        this.lblStatus.Text = status;
        this.lblAccess.Text = level.ToString();
    }

    // the menus show and hide the toolbox; closing it only hides it
    private void AppServices_FormClosing(object sender, FormClosingEventArgs e)
    {
        if (e.CloseReason == CloseReason.UserClosing)
        {
            e.Cancel = true;
            this.Hide();
        }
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
        this.lblStatus = new LabelControl();
        this.lblAccess = new LabelControl();
        this.SuspendLayout();
        // 
        // lblAccess
        // 
        this.lblAccess.Location = new Point(12, 9);
        this.lblAccess.Name = "lblAccess";
        this.lblAccess.TabIndex = 0;
        this.lblAccess.Text = string.Empty;
        // 
        // lblStatus
        // 
        this.lblStatus.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblStatus.Location = new Point(12, 28);
        this.lblStatus.Name = "lblStatus";
        this.lblStatus.Size = new Size(260, 30);
        this.lblStatus.TabIndex = 1;
        this.lblStatus.Text = string.Empty;
        // 
        // AppServices
        // 
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(284, 66);
        this.Controls.Add(this.lblAccess);
        this.Controls.Add(this.lblStatus);
        this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
        this.Name = "AppServices";
        this.ShowInTaskbar = false;
        this.Text = "Toolbox";
        this.TopMost = true;
        this.FormClosing += new FormClosingEventHandler(this.AppServices_FormClosing);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
