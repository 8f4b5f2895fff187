/*
 * Lets the user choose a folder by typing a path or through a folder browser, and exposes the
 * current text as SelectedFolder.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;

public sealed class FolderPicker : UserControl
{
    public string SelectedFolder;
    private IContainer components;
    private SimpleButton sbtn_path;
    private TextBox txtb_path;

    public FolderPicker()
    {
        InitializeComponent();
    }

    private void sbtn_path_Click(object sender, EventArgs e)
    {
        FolderBrowserDialog fold = new FolderBrowserDialog();
        // The browser opens at the typed path only when it names an existing directory; otherwise
        // it opens at its default location.
        if ((txtb_path.Text != string.Empty) && Directory.Exists(txtb_path.Text))
        {
            fold.SelectedPath = txtb_path.Text;
        }
        if (fold.ShowDialog() == DialogResult.OK)
        {
            // Setting Text already updates SelectedFolder through TextChanged; the next line
            // assigns the same value.
            txtb_path.Text = fold.SelectedPath;
            this.SelectedFolder = txtb_path.Text;
        }
        fold.Dispose();
    }

    private void txtb_path_TextChanged(object sender, EventArgs e)
    {
        this.SelectedFolder = txtb_path.Text;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.sbtn_path = new SimpleButton();
        this.txtb_path = new TextBox();
        this.SuspendLayout();
        // 
        // sbtn_path
        // 
        this.sbtn_path.Location = new Point(249, 10);
        this.sbtn_path.Name = "sbtn_path";
        this.sbtn_path.Size = new Size(75, 23);
        this.sbtn_path.TabIndex = 0;
        this.sbtn_path.Text = string.Empty;
        this.sbtn_path.Click += new EventHandler(this.sbtn_path_Click);
        // 
        // txtb_path
        // 
        this.txtb_path.Location = new Point(10, 12);
        this.txtb_path.Name = "txtb_path";
        this.txtb_path.Size = new Size(231, 20);
        this.txtb_path.TabIndex = 1;
        this.txtb_path.TextChanged += new EventHandler(this.txtb_path_TextChanged);
        // 
        // FolderPicker
        // 
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.txtb_path);
        this.Controls.Add(this.sbtn_path);
        this.Name = "FolderPicker";
        this.Size = new Size(331, 40);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
