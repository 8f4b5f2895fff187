/*
 * Shows a startup dialog that reports whether the database is present and offers help, a database
 * search and an OK button that closes it with DialogResult.OK. The exist flag only sets the label
 * text, and it enables the search button when the database is missing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;

public sealed class SetupDialog : XtraForm
{
    private IContainer components = null;
    private LabelControl labelDB;
    private SimpleButton btnHelp;
    private SimpleButton btnSerchFor;
    private SimpleButton btnOk;
    private GroupBox groupBox2;
    private PictureBox pictureBox1;

    public SetupDialog()
    {
        this.InitializeComponent();
    }

    public SetupDialog(bool exist)
    {
        this.InitializeComponent();
        if (exist)
        {
            this.labelDB.Text = "Database Available.";
            this.btnSerchFor.Enabled = false;
        }
        else
        {
            this.labelDB.Text = "Database unavailale.";
            this.btnSerchFor.Enabled = true;
        }
    }

    private void btnOk_Click(object sender, EventArgs e)
    {
        this.DialogResult = DialogResult.OK;
        this.Close();
    }

    private void btnHelp_Click(object sender, EventArgs e)
    {
        ConfigForm form = new ConfigForm();
        // The dialog hides while the help form is open as a modal window and reappears after it
        // closes, whatever result it returned.
        this.Hide();
        if (form.ShowDialog() == DialogResult.OK)
        {
            this.AcceptButton = this.btnOk;
        }
        this.Show();
        form.Dispose();
    }

    private void btnSerchFor_Click(object sender, EventArgs e)
    {
        List<string> foundPaths = new List<string>();
        // From each directory in AppState.Directories, collects the directory itself when it has
        // no top-level files, or the path of FileDB.db when that is its only file. A directory
        // holding other files adds nothing. Directory.GetFiles throws if a listed directory does
        // not exist.
        for (int c = 0; c < AppState.Directories.Count; c++)
        {
            string[] files = Directory.GetFiles(AppState.Directories[c], "*", SearchOption.TopDirectoryOnly);
            if (files.Length == 0)
            {
                foundPaths.Add(AppState.Directories[c]);
            }
            if (files.Length == 1)
            {
                string[] files1 = Directory.GetFiles(AppState.Directories[c]);
                if (files1.Length == 1)
                {
                    if (Path.GetFileName(files1[0]) == "FileDB.db")
                    {
                        foundPaths.Add(files1[0]);
                    }
                }
            }
        }
        string[] paths = new string[foundPaths.Count];
        foundPaths.CopyTo(paths);
        DirectoryScanForm setting = new DirectoryScanForm(paths);
        setting.ShowDialog();
        setting.Dispose();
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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetupDialog));
        this.labelDB = new DevExpress.XtraEditors.LabelControl();
        this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
        this.btnSerchFor = new DevExpress.XtraEditors.SimpleButton();
        this.btnOk = new DevExpress.XtraEditors.SimpleButton();
        this.groupBox2 = new System.Windows.Forms.GroupBox();
        this.pictureBox1 = new System.Windows.Forms.PictureBox();
        this.groupBox2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
        this.SuspendLayout();
        // 
        // labelDB
        // 
        this.labelDB.AutoSize = true;
        this.labelDB.Location = new System.Drawing.Point(131, 12);
        this.labelDB.Name = "labelControl1";
        this.labelDB.Size = new System.Drawing.Size(149, 13);
        this.labelDB.TabIndex = 0;
        this.labelDB.Text = "Database Available.";
        // 
        // btnHelp
        // 
        this.btnHelp.Location = new System.Drawing.Point(14, 31);
        this.btnHelp.Name = "btnHelp";
        this.btnHelp.Size = new System.Drawing.Size(102, 23);
        this.btnHelp.TabIndex = 3;
        this.btnHelp.Text = "View Help Manual";
        this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
        // 
        // btnSerchFor
        // 
        this.btnSerchFor.Enabled = false;
        this.btnSerchFor.Location = new System.Drawing.Point(132, 31);
        this.btnSerchFor.Name = "btnSerchFor";
        this.btnSerchFor.Size = new System.Drawing.Size(136, 23);
        this.btnSerchFor.TabIndex = 4;
        this.btnSerchFor.Text = "Search for database update";
        this.btnSerchFor.Click += new System.EventHandler(this.btnSerchFor_Click);
        // 
        // btnOk
        // 
        this.btnOk.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnOk.Location = new System.Drawing.Point(287, 31);
        this.btnOk.Name = "btnOk";
        this.btnOk.Size = new System.Drawing.Size(94, 23);
        this.btnOk.TabIndex = 5;
        this.btnOk.Text = "Ok - Proceed";
        this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
        // 
        // groupBox2
        // 
        this.groupBox2.Controls.Add(this.btnOk);
        this.groupBox2.Controls.Add(this.btnSerchFor);
        this.groupBox2.Controls.Add(this.btnHelp);
        this.groupBox2.Location = new System.Drawing.Point(125, 39);
        this.groupBox2.Name = "groupBox2";
        this.groupBox2.Size = new System.Drawing.Size(399, 74);
        this.groupBox2.TabIndex = 6;
        this.groupBox2.TabStop = false;
        this.groupBox2.Text = "Database Control After File System Swiching";
        // 
        // pictureBox1
        // 
        this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
        this.pictureBox1.Location = new System.Drawing.Point(12, 12);
        this.pictureBox1.Name = "pictureBox1";
        this.pictureBox1.Size = new System.Drawing.Size(104, 101);
        this.pictureBox1.TabIndex = 7;
        this.pictureBox1.TabStop = false;
        // 
        // Welcome
        // 
        this.AcceptButton = this.btnOk;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(536, 131);
        this.ControlBox = false;
        this.Controls.Add(this.pictureBox1);
        this.Controls.Add(this.labelDB);
        this.Controls.Add(this.groupBox2);
        this.Name = "Welcome";
        this.ShowInTaskbar = false;
        this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Welcome";
        this.TopMost = true;
        this.groupBox2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

}
