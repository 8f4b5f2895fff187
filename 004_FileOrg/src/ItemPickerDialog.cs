using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;

// Lists the files and folders of a folder; OK hands back the names ticked (CheckedNames).
public sealed class ItemPickerDialog : XtraForm
{
    private IContainer components = null;
    private CheckedListBox lstItems;
    private SimpleButton btnOk;
    private SimpleButton btnCancel;
    public string[] CheckedNames = new string[0];

    public ItemPickerDialog(string folder)
    {
        this.InitializeComponent();
        this.Text = folder;
        try
        {
            foreach (string dir in Directory.GetDirectories(folder))
            {
                this.lstItems.Items.Add(Path.GetFileName(dir));
            }
            foreach (string file in Directory.GetFiles(folder))
            {
                this.lstItems.Items.Add(Path.GetFileName(file));
            }
        }
        catch (Exception)
        {
        }
    }

    private void btnOk_Click(object sender, EventArgs e)
    {
        this.CheckedNames = new string[this.lstItems.CheckedItems.Count];
        this.lstItems.CheckedItems.CopyTo(this.CheckedNames, 0);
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
        this.lstItems = new CheckedListBox();
        this.btnOk = new SimpleButton();
        this.btnCancel = new SimpleButton();
        this.SuspendLayout();
        // 
        // lstItems
        // 
        this.lstItems.CheckOnClick = true;
        this.lstItems.FormattingEnabled = true;
        this.lstItems.Location = new Point(12, 12);
        this.lstItems.Name = "lstItems";
        this.lstItems.Size = new Size(360, 244);
        this.lstItems.TabIndex = 0;
        // 
        // btnOk
        // 
        this.btnOk.Location = new Point(216, 266);
        this.btnOk.Name = "btnOk";
        this.btnOk.Size = new Size(75, 23);
        this.btnOk.TabIndex = 1;
        this.btnOk.Text = "OK";
        this.btnOk.Click += new EventHandler(this.btnOk_Click);
        // 
        // btnCancel
        // 
        this.btnCancel.Location = new Point(297, 266);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new Size(75, 23);
        this.btnCancel.TabIndex = 2;
        this.btnCancel.Text = "Cancel";
        this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
        // 
        // ItemPickerDialog
        // 
        this.AcceptButton = this.btnOk;
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.CancelButton = this.btnCancel;
        this.ClientSize = new Size(384, 301);
        this.Controls.Add(this.lstItems);
        this.Controls.Add(this.btnOk);
        this.Controls.Add(this.btnCancel);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "ItemPickerDialog";
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.ResumeLayout(false);
    }
}
