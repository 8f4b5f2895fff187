using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

// Quick Sort, asked for by the shell extension: OK sorts the files with the active profiles, Cancel drops the request.
public sealed class TagProfileDialog : XtraForm
{
    private IContainer components = null;
    private LabelControl lblMessage;
    private SimpleButton btnOk;
    private SimpleButton btnCancel;

    public TagProfileDialog()
    {
        this.InitializeComponent();
    }

    private void btnOk_Click(object sender, EventArgs e)
    {
        this.DialogResult = DialogResult.OK;
        this.Close();
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
        this.DialogResult = DialogResult.Cancel;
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
        this.btnCancel = new SimpleButton();
        this.SuspendLayout();
        // 
        // lblMessage
        // 
        this.lblMessage.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblMessage.Location = new Point(12, 12);
        this.lblMessage.Name = "lblMessage";
        this.lblMessage.Size = new Size(360, 45);
        this.lblMessage.TabIndex = 0;
        this.lblMessage.Text = "The selected files and folders (with their subfolders) will be sorted with the active profile of each kind.";
        // 
        // btnOk
        // 
        this.btnOk.Location = new Point(216, 66);
        this.btnOk.Name = "btnOk";
        this.btnOk.Size = new Size(75, 23);
        this.btnOk.TabIndex = 1;
        this.btnOk.Text = "OK";
        this.btnOk.Click += new EventHandler(this.btnOk_Click);
        // 
        // btnCancel
        // 
        this.btnCancel.Location = new Point(297, 66);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new Size(75, 23);
        this.btnCancel.TabIndex = 2;
        this.btnCancel.Text = "Cancel";
        this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
        // 
        // TagProfileDialog
        // 
        this.AcceptButton = this.btnOk;
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.CancelButton = this.btnCancel;
        this.ClientSize = new Size(384, 101);
        this.Controls.Add(this.lblMessage);
        this.Controls.Add(this.btnOk);
        this.Controls.Add(this.btnCancel);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "TagProfileDialog";
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = "Quick Sort";
        this.TopMost = true;
        this.ResumeLayout(false);
    }
}
