using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class DateFilterControl : UserControl
{
    private IContainer components = null;
    private GroupBox groupBoxFilter;
    private DevExpress.XtraEditors.CheckEdit checkUseFilter;
    private RadioButton radioBetween;
    private RadioButton radioSingle;
    private DateTimePicker dateStart;
    private DevExpress.XtraEditors.LabelControl labelAnd;
    private DateTimePicker dateEnd;
    private ComboBox comboCompare;
    private DateTimePicker dateOf;
    public AppState.Criteria._DateTime filter;
    public string columnName;
    private AppState.ChangeHandler filterChanged;

    public DateFilterControl(string fieldName, AppState.Criteria._DateTime filter)
    {
        this.InitializeComponent();
        this.columnName = fieldName;
        this.filter = new AppState.Criteria._DateTime(filter);
        this.Tag = "datetime";
        this.checkUseFilter.Text = "Filter " + fieldName + " date";
        this.radioBetween.Text = fieldName + " between";
        this.radioSingle.Text = fieldName;
        this.dateStart.Value = filter.betweenStart;
        this.dateEnd.Value = filter.betweenEnd;
        this.dateOf.Value = filter.of;
        if (filter.alamat >= 0 && filter.alamat < this.comboCompare.Items.Count)
        {
            this.comboCompare.SelectedIndex = filter.alamat;
        }
        if (filter.useBetween)
        {
            this.radioBetween.Checked = true;
        }
        else
        {
            this.radioSingle.Checked = true;
        }
        this.checkUseFilter.Checked = filter.useFilter;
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
        this.radioBetween = new RadioButton();
        this.radioSingle = new RadioButton();
        this.dateStart = new DateTimePicker();
        this.labelAnd = new DevExpress.XtraEditors.LabelControl();
        this.dateEnd = new DateTimePicker();
        this.comboCompare = new ComboBox();
        this.dateOf = new DateTimePicker();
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
        // radioBetween
        //
        this.radioBetween.Location = new System.Drawing.Point(13, 25);
        this.radioBetween.Name = "radioBetween";
        this.radioBetween.Size = new System.Drawing.Size(150, 18);
        this.radioBetween.TabIndex = 0;
        this.radioBetween.CheckedChanged += new System.EventHandler(this.radioBetween_CheckedChanged);
        //
        // dateStart
        //
        this.dateStart.Format = DateTimePickerFormat.Short;
        this.dateStart.Location = new System.Drawing.Point(170, 24);
        this.dateStart.Name = "dateStart";
        this.dateStart.Size = new System.Drawing.Size(100, 20);
        this.dateStart.TabIndex = 1;
        this.dateStart.ValueChanged += new System.EventHandler(this.dateStart_ValueChanged);
        //
        // labelAnd
        //
        this.labelAnd.Location = new System.Drawing.Point(280, 27);
        this.labelAnd.Name = "labelAnd";
        this.labelAnd.TabIndex = 2;
        this.labelAnd.Text = "and";
        //
        // dateEnd
        //
        this.dateEnd.Format = DateTimePickerFormat.Short;
        this.dateEnd.Location = new System.Drawing.Point(310, 24);
        this.dateEnd.Name = "dateEnd";
        this.dateEnd.Size = new System.Drawing.Size(100, 20);
        this.dateEnd.TabIndex = 3;
        this.dateEnd.ValueChanged += new System.EventHandler(this.dateEnd_ValueChanged);
        //
        // radioSingle
        //
        this.radioSingle.Location = new System.Drawing.Point(13, 60);
        this.radioSingle.Name = "radioSingle";
        this.radioSingle.Size = new System.Drawing.Size(150, 18);
        this.radioSingle.TabIndex = 4;
        //
        // comboCompare
        //
        this.comboCompare.DropDownStyle = ComboBoxStyle.DropDownList;
        this.comboCompare.FormattingEnabled = true;
        this.comboCompare.Items.AddRange(new object[] {
        "not after",
        "on",
        "not before"});
        this.comboCompare.Location = new System.Drawing.Point(170, 59);
        this.comboCompare.Name = "comboCompare";
        this.comboCompare.Size = new System.Drawing.Size(100, 21);
        this.comboCompare.TabIndex = 5;
        this.comboCompare.SelectedIndexChanged += new System.EventHandler(this.comboCompare_SelectedIndexChanged);
        //
        // dateOf
        //
        this.dateOf.Format = DateTimePickerFormat.Short;
        this.dateOf.Location = new System.Drawing.Point(310, 59);
        this.dateOf.Name = "dateOf";
        this.dateOf.Size = new System.Drawing.Size(100, 20);
        this.dateOf.TabIndex = 6;
        this.dateOf.ValueChanged += new System.EventHandler(this.dateOf_ValueChanged);
        //
        // groupBoxFilter
        //
        this.groupBoxFilter.Controls.Add(this.radioBetween);
        this.groupBoxFilter.Controls.Add(this.dateStart);
        this.groupBoxFilter.Controls.Add(this.labelAnd);
        this.groupBoxFilter.Controls.Add(this.dateEnd);
        this.groupBoxFilter.Controls.Add(this.radioSingle);
        this.groupBoxFilter.Controls.Add(this.comboCompare);
        this.groupBoxFilter.Controls.Add(this.dateOf);
        this.groupBoxFilter.Location = new System.Drawing.Point(11, 12);
        this.groupBoxFilter.Name = "groupBoxFilter";
        this.groupBoxFilter.Size = new System.Drawing.Size(438, 93);
        this.groupBoxFilter.TabIndex = 22;
        this.groupBoxFilter.TabStop = false;
        //
        // DateFilterControl
        //
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.checkUseFilter);
        this.Controls.Add(this.groupBoxFilter);
        this.Name = "DateFilterControl";
        this.Size = new System.Drawing.Size(459, 119);
        this.checkUseFilter.Properties.EndInit();
        this.groupBoxFilter.ResumeLayout(false);
        this.groupBoxFilter.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void AddFilterChanged(AppState.ChangeHandler value)
    {
        this.filterChanged += value;
    }

    protected void OnFilterChanged()
    {
        if (this.filterChanged != null)
        {
            this.filterChanged();
        }
    }

    public bool IsMatch(DateTime value)
    {
        if (this.filter.useFilter)
        {
            if (this.filter.useBetween)
            {
                if (value.Date < this.filter.betweenStart.Date ||
                    value.Date > this.filter.betweenEnd.Date)
                {
                    return false;
                }
            }
            else if (this.filter.alamat == 0)
            {
                if (value.Date > this.filter.of.Date)
                {
                    return false;
                }
            }
            else if (this.filter.alamat == 1)
            {
                if (value.Date != this.filter.of.Date)
                {
                    return false;
                }
            }
            else if (this.filter.alamat == 2)
            {
                if (value.Date < this.filter.of.Date)
                {
                    return false;
                }
            }
        }
        return true;
    }

    private void UpdateEnabled()
    {
        bool on = this.checkUseFilter.Checked;
        this.radioBetween.Enabled = on;
        this.radioSingle.Enabled = on;
        this.dateStart.Enabled = on && this.radioBetween.Checked;
        this.dateEnd.Enabled = on && this.radioBetween.Checked;
        this.comboCompare.Enabled = on && !this.radioBetween.Checked;
        this.dateOf.Enabled = on && !this.radioBetween.Checked;
    }

    private void checkUseFilter_CheckedChanged(object sender, EventArgs e)
    {
        this.filter.useFilter = this.checkUseFilter.Checked;
        this.UpdateEnabled();
        this.OnFilterChanged();
    }

    private void radioBetween_CheckedChanged(object sender, EventArgs e)
    {
        this.filter.useBetween = this.radioBetween.Checked;
        this.UpdateEnabled();
        this.OnFilterChanged();
    }

    private void dateStart_ValueChanged(object sender, EventArgs e)
    {
        this.filter.betweenStart = this.dateStart.Value.Date;
        this.OnFilterChanged();
    }

    private void dateEnd_ValueChanged(object sender, EventArgs e)
    {
        this.filter.betweenEnd = this.dateEnd.Value.Date;
        this.OnFilterChanged();
    }

    private void dateOf_ValueChanged(object sender, EventArgs e)
    {
        this.filter.of = this.dateOf.Value.Date;
        this.OnFilterChanged();
    }

    private void comboCompare_SelectedIndexChanged(object sender, EventArgs e)
    {
        this.filter.alamat = this.comboCompare.SelectedIndex;
        this.OnFilterChanged();
    }
}
