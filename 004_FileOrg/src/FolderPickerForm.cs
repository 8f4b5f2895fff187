using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;

// Asks for a folder (a new profile's output folder): typed in or chosen with Browse.
public sealed class FolderPickerForm : XtraForm
{
    private IContainer components = null;
    private LabelControl lblFolder;
    private TextBox txtFolder;
    private SimpleButton btnBrowse;
    private SimpleButton btnOk;
    private SimpleButton btnCancel;
    public string SelectedFolder;

    public FolderPickerForm(string title, string path)
    {
        this.InitializeComponent();
        this.Text = title;
        this.txtFolder.Text = path;
        this.SelectedFolder = string.Empty;
    }

    private void btnBrowse_Click(object sender, EventArgs e)
    {
        FolderBrowserDialog open = new FolderBrowserDialog();
        if (this.txtFolder.Text != string.Empty && Directory.Exists(this.txtFolder.Text))
        {
            open.SelectedPath = this.txtFolder.Text;
        }
        if (open.ShowDialog() == DialogResult.OK)
        {
            this.txtFolder.Text = open.SelectedPath;
        }
        open.Dispose();
    }

    private void btnOk_Click(object sender, EventArgs e)
    {
        this.SelectedFolder = this.txtFolder.Text;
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
        this.lblFolder = new LabelControl();
        this.txtFolder = new TextBox();
        this.btnBrowse = new SimpleButton();
        this.btnOk = new SimpleButton();
        this.btnCancel = new SimpleButton();
        this.SuspendLayout();
        // 
        // lblFolder
        // 
        this.lblFolder.Location = new Point(12, 12);
        this.lblFolder.Name = "lblFolder";
        this.lblFolder.TabIndex = 0;
        this.lblFolder.Text = "Folder:";
        // 
        // txtFolder
        // 
        this.txtFolder.Location = new Point(12, 31);
        this.txtFolder.Name = "txtFolder";
        this.txtFolder.Size = new Size(279, 20);
        this.txtFolder.TabIndex = 1;
        // 
        // btnBrowse
        // 
        this.btnBrowse.Location = new Point(297, 29);
        this.btnBrowse.Name = "btnBrowse";
        this.btnBrowse.Size = new Size(75, 23);
        this.btnBrowse.TabIndex = 2;
        this.btnBrowse.Text = "Browse...";
        this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
        // 
        // btnOk
        // 
        this.btnOk.Location = new Point(216, 66);
        this.btnOk.Name = "btnOk";
        this.btnOk.Size = new Size(75, 23);
        this.btnOk.TabIndex = 3;
        this.btnOk.Text = "OK";
        this.btnOk.Click += new EventHandler(this.btnOk_Click);
        // 
        // btnCancel
        // 
        this.btnCancel.Location = new Point(297, 66);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new Size(75, 23);
        this.btnCancel.TabIndex = 4;
        this.btnCancel.Text = "Cancel";
        this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
        // 
        // FolderPickerForm
        // 
        this.AcceptButton = this.btnOk;
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.CancelButton = this.btnCancel;
        this.ClientSize = new Size(384, 101);
        this.Controls.Add(this.lblFolder);
        this.Controls.Add(this.txtFolder);
        this.Controls.Add(this.btnBrowse);
        this.Controls.Add(this.btnOk);
        this.Controls.Add(this.btnCancel);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "FolderPickerForm";
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
