using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class BooleanFieldEditor : UserControl
{
    private IContainer components = null;
    private GroupBox groupBoxFilter;
    private DevExpress.XtraEditors.CheckEdit checkUseFilter;
    private RadioButton radioTrue;
    private RadioButton radioFalse;
    public AppState.Criteria._Bool settings;
    public string title;
    private AppState.ChangeHandler filterChanged;

    public BooleanFieldEditor(string fieldName, AppState.Criteria._Bool settings)
    {
        this.InitializeComponent();
        this.title = fieldName;
        this.settings = new AppState.Criteria._Bool(settings);
        this.Tag = "bool";
        this.checkUseFilter.Text = "Filter " + fieldName;
        this.radioTrue.Text = "Only files where " + fieldName + " is yes";
        this.radioFalse.Text = "Only files where " + fieldName + " is no";
        if (settings.value)
        {
            this.radioTrue.Checked = true;
        }
        else
        {
            this.radioFalse.Checked = true;
        }
        this.checkUseFilter.Checked = settings.useFilter;
        this.UpdateEnabled();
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
        this.groupBoxFilter = new GroupBox();
        this.checkUseFilter = new DevExpress.XtraEditors.CheckEdit();
        this.radioTrue = new RadioButton();
        this.radioFalse = new RadioButton();
        this.checkUseFilter.Properties.BeginInit();
        this.groupBoxFilter.SuspendLayout();
        this.SuspendLayout();
        //
        // checkUseFilter
        //
        this.checkUseFilter.Location = new System.Drawing.Point(21, 10);
        this.checkUseFilter.Name = "checkUseFilter";
        this.checkUseFilter.Size = new System.Drawing.Size(200, 18);
        this.checkUseFilter.TabIndex = 15;
        this.checkUseFilter.CheckedChanged += new System.EventHandler(this.checkUseFilter_CheckedChanged);
        //
        // radioTrue
        //
        this.radioTrue.Location = new System.Drawing.Point(13, 25);
        this.radioTrue.Name = "radioTrue";
        this.radioTrue.Size = new System.Drawing.Size(400, 18);
        this.radioTrue.TabIndex = 0;
        this.radioTrue.CheckedChanged += new System.EventHandler(this.radioTrue_CheckedChanged);
        //
        // radioFalse
        //
        this.radioFalse.Location = new System.Drawing.Point(13, 60);
        this.radioFalse.Name = "radioFalse";
        this.radioFalse.Size = new System.Drawing.Size(400, 18);
        this.radioFalse.TabIndex = 1;
        //
        // groupBoxFilter
        //
        this.groupBoxFilter.Controls.Add(this.radioTrue);
        this.groupBoxFilter.Controls.Add(this.radioFalse);
        this.groupBoxFilter.Location = new System.Drawing.Point(11, 12);
        this.groupBoxFilter.Name = "groupBoxFilter";
        this.groupBoxFilter.Size = new System.Drawing.Size(438, 93);
        this.groupBoxFilter.TabIndex = 22;
        this.groupBoxFilter.TabStop = false;
        //
        // BooleanFieldEditor
        //
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.checkUseFilter);
        this.Controls.Add(this.groupBoxFilter);
        this.Name = "BooleanFieldEditor";
        this.Size = new System.Drawing.Size(459, 119);
        this.checkUseFilter.Properties.EndInit();
        this.groupBoxFilter.ResumeLayout(false);
        this.groupBoxFilter.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void AddChangedHandler(AppState.ChangeHandler value)
    {
        this.filterChanged += value;
    }

    protected void OnChanged()
    {
        if (this.filterChanged != null)
        {
            this.filterChanged();
        }
    }

    public bool IsValueAccepted(bool value)
    {
        if (this.settings.useFilter)
        {
            return value == this.settings.value;
        }
        return true;
    }

    private void UpdateEnabled()
    {
        this.radioTrue.Enabled = this.checkUseFilter.Checked;
        this.radioFalse.Enabled = this.checkUseFilter.Checked;
    }

    private void checkUseFilter_CheckedChanged(object sender, EventArgs e)
    {
        this.settings.useFilter = this.checkUseFilter.Checked;
        this.UpdateEnabled();
        this.OnChanged();
    }

    private void radioTrue_CheckedChanged(object sender, EventArgs e)
    {
        this.settings.value = this.radioTrue.Checked;
        this.OnChanged();
    }
}
