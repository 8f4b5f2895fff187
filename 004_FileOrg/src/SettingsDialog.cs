using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FileOrg.Properties;

// The Settings menu's dialog: the settings that no other control of the main window sets.
// The size limit is the one ScanProgressForm.PassesSizeFilter applies when folders are added;
// the file name is the one a folder may hold and still count as empty in Clear Empty Folders.
public sealed class SettingsDialog : XtraForm
{
    private IContainer components = null;
    private GroupBox grpSize;
    private CheckEdit chkMusic;
    private CheckEdit chkImages;
    private CheckEdit chkVideos;
    private CheckEdit chkOther;
    private LabelControl lblSize;
    private NumericUpDown numSize;
    private LabelControl lblTagName;
    private TextBox txtTagName;
    private SimpleButton btnOk;
    private SimpleButton btnCancel;

    public SettingsDialog()
    {
        this.InitializeComponent();
    }

    private void LoadSettings()
    {
        this.chkMusic.Checked = Settings.Default.Add_Folder_SizeMusic;
        this.chkImages.Checked = Settings.Default.Add_Folder_SizeImg;
        this.chkVideos.Checked = Settings.Default.Add_Folder_SizeVid;
        this.chkOther.Checked = Settings.Default.Add_Folder_SizeOther;
        this.numSize.Value = Math.Max(0, Settings.Default.Add_Folder_SizeVal);
        this.txtTagName.Text = Settings.Default.TagName;
    }

    private void SettingsDialog_VisibleChanged(object sender, EventArgs e)
    {
        if (this.Visible)
        {
            this.LoadSettings();
        }
    }

    private void btnOk_Click(object sender, EventArgs e)
    {
        Settings.Default.Add_Folder_SizeMusic = this.chkMusic.Checked;
        Settings.Default.Add_Folder_SizeImg = this.chkImages.Checked;
        Settings.Default.Add_Folder_SizeVid = this.chkVideos.Checked;
        Settings.Default.Add_Folder_SizeOther = this.chkOther.Checked;
        Settings.Default.Add_Folder_SizeVal = (int)this.numSize.Value;
        Settings.Default.TagName = this.txtTagName.Text;
        Settings.Default.Save();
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
        this.grpSize = new GroupBox();
        this.chkMusic = new CheckEdit();
        this.chkImages = new CheckEdit();
        this.chkVideos = new CheckEdit();
        this.chkOther = new CheckEdit();
        this.lblSize = new LabelControl();
        this.numSize = new NumericUpDown();
        this.lblTagName = new LabelControl();
        this.txtTagName = new TextBox();
        this.btnOk = new SimpleButton();
        this.btnCancel = new SimpleButton();
        this.grpSize.SuspendLayout();
        ((ISupportInitialize)(this.chkMusic.Properties)).BeginInit();
        ((ISupportInitialize)(this.chkImages.Properties)).BeginInit();
        ((ISupportInitialize)(this.chkVideos.Properties)).BeginInit();
        ((ISupportInitialize)(this.chkOther.Properties)).BeginInit();
        ((ISupportInitialize)(this.numSize)).BeginInit();
        this.SuspendLayout();
        // 
        // grpSize
        // 
        this.grpSize.Controls.Add(this.chkMusic);
        this.grpSize.Controls.Add(this.chkImages);
        this.grpSize.Controls.Add(this.chkVideos);
        this.grpSize.Controls.Add(this.chkOther);
        this.grpSize.Controls.Add(this.lblSize);
        this.grpSize.Controls.Add(this.numSize);
        this.grpSize.Location = new Point(12, 12);
        this.grpSize.Name = "grpSize";
        this.grpSize.Size = new Size(360, 100);
        this.grpSize.TabIndex = 0;
        this.grpSize.TabStop = false;
        this.grpSize.Text = "When adding folders, skip small files of these kinds";
        // 
        // chkMusic
        // 
        this.chkMusic.Location = new Point(12, 22);
        this.chkMusic.Name = "chkMusic";
        this.chkMusic.Properties.Caption = "Music";
        this.chkMusic.Size = new Size(75, 18);
        this.chkMusic.TabIndex = 0;
        // 
        // chkImages
        // 
        this.chkImages.Location = new Point(93, 22);
        this.chkImages.Name = "chkImages";
        this.chkImages.Properties.Caption = "Images";
        this.chkImages.Size = new Size(75, 18);
        this.chkImages.TabIndex = 1;
        // 
        // chkVideos
        // 
        this.chkVideos.Location = new Point(174, 22);
        this.chkVideos.Name = "chkVideos";
        this.chkVideos.Properties.Caption = "Videos";
        this.chkVideos.Size = new Size(75, 18);
        this.chkVideos.TabIndex = 2;
        // 
        // chkOther
        // 
        this.chkOther.Location = new Point(255, 22);
        this.chkOther.Name = "chkOther";
        this.chkOther.Properties.Caption = "Other";
        this.chkOther.Size = new Size(75, 18);
        this.chkOther.TabIndex = 3;
        // 
        // lblSize
        // 
        this.lblSize.Location = new Point(12, 62);
        this.lblSize.Name = "lblSize";
        this.lblSize.TabIndex = 4;
        this.lblSize.Text = "Take only files larger than (KB):";
        // 
        // numSize
        // 
        this.numSize.Location = new Point(200, 58);
        this.numSize.Maximum = new decimal(new int[] { 2000000, 0, 0, 0 });
        this.numSize.Name = "numSize";
        this.numSize.Size = new Size(100, 20);
        this.numSize.TabIndex = 5;
        // 
        // lblTagName
        // 
        this.lblTagName.Location = new Point(12, 126);
        this.lblTagName.Name = "lblTagName";
        this.lblTagName.TabIndex = 1;
        this.lblTagName.Text = "Clear Empty Folders: a folder holding only this file counts as empty:";
        // 
        // txtTagName
        // 
        this.txtTagName.Location = new Point(12, 145);
        this.txtTagName.Name = "txtTagName";
        this.txtTagName.Size = new Size(360, 20);
        this.txtTagName.TabIndex = 2;
        // 
        // btnOk
        // 
        this.btnOk.Location = new Point(216, 180);
        this.btnOk.Name = "btnOk";
        this.btnOk.Size = new Size(75, 23);
        this.btnOk.TabIndex = 3;
        this.btnOk.Text = "OK";
        this.btnOk.Click += new EventHandler(this.btnOk_Click);
        // 
        // btnCancel
        // 
        this.btnCancel.Location = new Point(297, 180);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new Size(75, 23);
        this.btnCancel.TabIndex = 4;
        this.btnCancel.Text = "Cancel";
        this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
        // 
        // SettingsDialog
        // 
        this.AcceptButton = this.btnOk;
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.CancelButton = this.btnCancel;
        this.ClientSize = new Size(384, 215);
        this.Controls.Add(this.grpSize);
        this.Controls.Add(this.lblTagName);
        this.Controls.Add(this.txtTagName);
        this.Controls.Add(this.btnOk);
        this.Controls.Add(this.btnCancel);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "SettingsDialog";
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = "Settings";
        this.VisibleChanged += new EventHandler(this.SettingsDialog_VisibleChanged);
        this.grpSize.ResumeLayout(false);
        this.grpSize.PerformLayout();
        ((ISupportInitialize)(this.chkMusic.Properties)).EndInit();
        ((ISupportInitialize)(this.chkImages.Properties)).EndInit();
        ((ISupportInitialize)(this.chkVideos.Properties)).EndInit();
        ((ISupportInitialize)(this.chkOther.Properties)).EndInit();
        ((ISupportInitialize)(this.numSize)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
