using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

// The trial messages: the trial is over (or no valid licence was found), or the nag that this is a trial version.
// Only text and an OK button; nothing here lets the program past the trial.
public sealed class TrialDialog : XtraForm
{
    private IContainer components = null;
    private LabelControl lblMessage;
    private SimpleButton btnOk;

    // set by the dialog below: Program.Main then ends the program instead of showing the main window
    public static bool Expired;

    // shown by MainForm.InitializeForm when info.txt is missing, names another install folder or the 7 days are over
    public TrialDialog(bool expired)
    {
        this.InitializeComponent();
        this.Text = "Trial expired";
        this.lblMessage.Text = "The 7-day trial of Ultra File Manager is over, or no valid licence was found on this computer."
            + Environment.NewLine + "The program can no longer be used.";
        Expired = expired;
    }

    // shown by MainForm.StartOrganize before each organize run
    public TrialDialog(int days)
    {
        this.InitializeComponent();
        this.Text = "Trial version";
        this.lblMessage.Text = "This is a trial version of Ultra File Manager."
            + Environment.NewLine + "It can be used for 7 days from the day it was installed.";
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
        this.lblMessage = new LabelControl();
        this.btnOk = new SimpleButton();
        this.SuspendLayout();
        // 
        // lblMessage
        // 
        this.lblMessage.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblMessage.Location = new Point(12, 12);
        this.lblMessage.Name = "lblMessage";
        this.lblMessage.Size = new Size(360, 60);
        this.lblMessage.TabIndex = 0;
        // 
        // btnOk
        // 
        this.btnOk.Location = new Point(297, 80);
        this.btnOk.Name = "btnOk";
        this.btnOk.Size = new Size(75, 23);
        this.btnOk.TabIndex = 1;
        this.btnOk.Text = "OK";
        this.btnOk.Click += new EventHandler(this.btnOk_Click);
        // 
        // TrialDialog
        // 
        this.AcceptButton = this.btnOk;
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(384, 115);
        this.Controls.Add(this.lblMessage);
        this.Controls.Add(this.btnOk);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "TrialDialog";
        this.StartPosition = FormStartPosition.CenterScreen;
        this.TopMost = true;
        this.ResumeLayout(false);
    }
}
