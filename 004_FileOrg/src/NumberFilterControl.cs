/*
 * Edits one numeric filter for a named field and tests values against it. The constructor loads
 * the check boxes, combo and text boxes from the given FilterSettings. After that, each control
 * handler writes its value back into settings and raises the changed event for subscribers added
 * through AddChangedHandler. The filter either uses an inclusive range or compares against one
 * number as a minimum, maximum or exact value, and IsValueAccepted applies whichever mode is
 * selected. The two mode boxes behave as a radio pair, and the master check box enables or
 * disables every input.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

public sealed class NumberFilterControl : UserControl
{
    private IContainer components = null;
    private DevExpress.XtraEditors.LabelControl label1;
    private ComboBox combo_Add_To_Msc;
    private TextBox txtSizeVal;
    private TextBox txtExt1;
    private DevExpress.XtraEditors.CheckEdit radioBelow;
    private DevExpress.XtraEditors.CheckEdit radioBetween;
    private DevExpress.XtraEditors.CheckEdit checkUseFilter;
    private TextBox filterExt_Min;
    private DevExpress.XtraEditors.LabelControl lablepart;
    private GroupBox groupBoxFilter;
    private DevExpress.XtraEditors.SimpleButton simpleButton1;
    private DevExpress.XtraEditors.SimpleButton simpleButton2;
    /// <summary>
    /// Built from the filter passed to the constructor and then changed by the handlers;
    /// IsValueAccepted reads only this.
    /// </summary>
    public AppState.Criteria.FilterSettings settings;
    public string title;
    public string filterKey;
    /// <summary>
    /// Subscribers added through AddChangedHandler; null while there are none, which OnChanged
    /// checks before invoking.
    /// </summary>
    private AppState.ChangeHandler filterChanged;

    public NumberFilterControl()
    {
        this.InitializeComponent();
    }

    public NumberFilterControl(string fieldName, AppState.Criteria.FilterSettings filter)
    {
        this.InitializeComponent();
        this.title = fieldName;
        // Settings must exist before any control is set below, because each set raises a handler
        // that writes into settings. No subscriber exists yet, so those handlers notify nobody.
        this.settings = new AppState.Criteria.FilterSettings(filter);
        this.filterKey = "FilterControl-Filter";
        this.Tag = "int";
        this.checkUseFilter.Text = "Filter " + fieldName + " size";
        this.checkUseFilter.Tag = "check Use Filter Master";
        this.checkUseFilter.Checked = filter.useFilter;
        this.combo_Add_To_Msc.Tag = "combo willed";
        // Reverses the combo handler's mapping: 0 selects index 1 'Max', 1 selects index 2 'Equal'
        // and 2 selects index 0 'Min'. Any other value leaves the combo unselected.
        switch (filter.alamat)
        {
            case 0:
                {
                    this.combo_Add_To_Msc.SelectedIndex = 1;
                }
                break;
            case 1:
                {
                    this.combo_Add_To_Msc.SelectedIndex = 2;
                }
                break;
            case 2:
                {
                    this.combo_Add_To_Msc.SelectedIndex = 0;
                }
                break;
        }
        if (this.settings.useBetween)
        {
            this.radioBetween.Checked = true;
            this.radioBelow.Checked = false;
        }
        else
        {
            this.radioBetween.Checked = false;
            this.radioBelow.Checked = true;
        }
        this.filterExt_Min.Text = filter.betweenStart.ToString();
        this.filterExt_Min.Tag = "Ext1 txt";
        this.txtExt1.Text = filter.betweenEnd.ToString();
        this.txtExt1.Tag = "Ext2 txt";
        this.txtSizeVal.Text = filter.of.ToString();
        this.txtSizeVal.Tag = "size txt";
        this.radioBelow.Text = fieldName + " size >= from";
        this.radioBetween.Text = fieldName + " size =< Between < of ";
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
        this.label1 = new DevExpress.XtraEditors.LabelControl();
        this.combo_Add_To_Msc = new ComboBox();
        this.txtSizeVal = new TextBox();
        this.txtExt1 = new TextBox();
        this.radioBelow = new DevExpress.XtraEditors.CheckEdit();
        this.radioBetween = new DevExpress.XtraEditors.CheckEdit();
        this.checkUseFilter = new DevExpress.XtraEditors.CheckEdit();
        this.filterExt_Min = new TextBox();
        this.lablepart = new DevExpress.XtraEditors.LabelControl();
        this.groupBoxFilter = new GroupBox();
        this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
        this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
        this.radioBetween.Properties.BeginInit();
        this.radioBelow.Properties.BeginInit();
        this.checkUseFilter.Properties.BeginInit();
        this.groupBoxFilter.SuspendLayout();
        this.SuspendLayout();
        //
        // label1
        //
        this.label1.Location = new System.Drawing.Point(305, 41);
        this.label1.Name = "label11";
        this.label1.Size = new System.Drawing.Size(19, 13);
        this.label1.TabIndex = 21;
        this.label1.Text = "Than";
        //
        // combo_Add_To_Msc
        //
        this.combo_Add_To_Msc.Enabled = false;
        this.combo_Add_To_Msc.FormattingEnabled = true;
        this.combo_Add_To_Msc.Items.AddRange(new object[] {
        "Min",
        "Max",
        "Equal"});
        this.combo_Add_To_Msc.Location = new System.Drawing.Point(285, 69);
        this.combo_Add_To_Msc.Name = "combo_Add_To_Msc";
        this.combo_Add_To_Msc.Size = new System.Drawing.Size(45, 21);
        this.combo_Add_To_Msc.TabIndex = 20;
        this.combo_Add_To_Msc.SelectedIndexChanged += new System.EventHandler(this.comboadd_To_Msc_SelectedIndexChanged);
        //
        // txtSizeVal
        //
        this.txtSizeVal.Enabled = false;
        this.txtSizeVal.Location = new System.Drawing.Point(335, 69);
        this.txtSizeVal.Name = "txtSizeVal";
        this.txtSizeVal.Size = new System.Drawing.Size(69, 20);
        this.txtSizeVal.TabIndex = 19;
        this.txtSizeVal.TextChanged += new System.EventHandler(this.txtSizeVal_TextChanged);
        //
        // txtExt1
        //
        this.txtExt1.Enabled = false;
        this.txtExt1.Location = new System.Drawing.Point(324, 25);
        this.txtExt1.Name = "txtExt1";
        this.txtExt1.Size = new System.Drawing.Size(69, 20);
        this.txtExt1.TabIndex = 18;
        this.txtExt1.TextChanged += new System.EventHandler(this.txtExt1_TextChanged);
        //
        // radioBelow
        //
        this.radioBelow.Location = new System.Drawing.Point(34, 71);
        this.radioBelow.Name = "radioBelow";
        this.radioBelow.Properties.Caption = "radioBelow";
        this.radioBelow.Size = new System.Drawing.Size(230, 18);
        this.radioBelow.TabIndex = 17;
        this.radioBelow.CheckedChanged += new System.EventHandler(this.RadioBelow_CheckStateChanged);
        //
        // radioBetween
        //
        this.radioBetween.Location = new System.Drawing.Point(34, 38);
        this.radioBetween.Name = "radioBetween";
        this.radioBetween.Size = new System.Drawing.Size(197, 18);
        this.radioBetween.TabIndex = 16;
        this.radioBetween.CheckedChanged += new System.EventHandler(this.RadioBetween_CheckStateChanged);
        //
        // checkUseFilter
        //
        this.checkUseFilter.Location = new System.Drawing.Point(21, 10);
        this.checkUseFilter.Name = "checkUseFilter";
        this.checkUseFilter.Size = new System.Drawing.Size(161, 18);
        this.checkUseFilter.TabIndex = 15;
        this.checkUseFilter.CheckedChanged += new System.EventHandler(this.checkUseFilter_CheckedChanged);
        //
        // filterExt_Min
        //
        this.filterExt_Min.Enabled = false;
        this.filterExt_Min.Location = new System.Drawing.Point(226, 25);
        this.filterExt_Min.Name = "filterExt_Min";
        this.filterExt_Min.Size = new System.Drawing.Size(63, 20);
        this.filterExt_Min.TabIndex = 14;
        this.filterExt_Min.TextChanged += new System.EventHandler(this.filterExt_Min_TextChanged);
        //
        // lablepart
        //
        this.lablepart.Location = new System.Drawing.Point(8, 16);
        this.lablepart.Name = "lablepart";
        this.lablepart.Size = new System.Drawing.Size(0, 13);
        this.lablepart.TabIndex = 13;
        //
        // groupBoxFilter
        //
        this.groupBoxFilter.Controls.Add(this.simpleButton1);
        this.groupBoxFilter.Controls.Add(this.simpleButton2);
        this.groupBoxFilter.Controls.Add(this.txtExt1);
        this.groupBoxFilter.Controls.Add(this.filterExt_Min);
        this.groupBoxFilter.Location = new System.Drawing.Point(11, 12);
        this.groupBoxFilter.Name = "groupBoxFilter";
        this.groupBoxFilter.Size = new System.Drawing.Size(438, 93);
        this.groupBoxFilter.TabIndex = 22;
        this.groupBoxFilter.TabStop = false;
        this.groupBoxFilter.Text = "filter";
        //
        // simpleButton1
        //
        this.simpleButton1.Appearance.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.simpleButton1.Appearance.Options.UseFont = true;
        this.simpleButton1.Location = new System.Drawing.Point(399, 56);
        this.simpleButton1.Name = "simpleButton1";
        this.simpleButton1.Size = new System.Drawing.Size(33, 21);
        this.simpleButton1.TabIndex = 20;
        this.simpleButton1.Text = "OK";
        //
        // simpleButton2
        //
        this.simpleButton2.Appearance.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.simpleButton2.Appearance.Options.UseFont = true;
        this.simpleButton2.Location = new System.Drawing.Point(399, 25);
        this.simpleButton2.Name = "simpleButton2";
        this.simpleButton2.Size = new System.Drawing.Size(33, 20);
        this.simpleButton2.TabIndex = 19;
        this.simpleButton2.Text = "OK";
        //
        // NumberFilterControl
        //
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.label1);
        this.Controls.Add(this.combo_Add_To_Msc);
        this.Controls.Add(this.txtSizeVal);
        this.Controls.Add(this.radioBelow);
        this.Controls.Add(this.radioBetween);
        this.Controls.Add(this.checkUseFilter);
        this.Controls.Add(this.lablepart);
        this.Controls.Add(this.groupBoxFilter);
        this.Name = "FilterControl";
        this.Size = new System.Drawing.Size(459, 119);
        this.Load += new System.EventHandler(this.FilterControl_Load);
        this.radioBelow.Properties.EndInit();
        this.radioBetween.Properties.EndInit();
        this.checkUseFilter.Properties.EndInit();
        this.groupBoxFilter.ResumeLayout(false);
        this.groupBoxFilter.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    /// <summary>
    /// Synchronized locks on this instance, so subscribers added or removed from different threads
    /// do not interleave.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void AddChangedHandler(AppState.ChangeHandler value)
    {
        this.filterChanged += value;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void RemoveChangedHandler(AppState.ChangeHandler value)
    {
        this.filterChanged -= value;
    }

    protected void OnChanged()
    {
        if (this.filterChanged != null)
        {
            this.filterChanged();
        }
    }

    /// <summary>
    /// Zero is rejected in every case, even with the filter off. In range mode both ends are
    /// inclusive: with 10 and 20, 20 passes and 21 fails. Otherwise alamat 0 rejects values above
    /// of, 1 rejects anything but of, 2 rejects values below of, and any other alamat accepts all.
    /// </summary>
    public bool IsValueAccepted(int value)
    {
        if (value == 0)
        {
            return false;
        }
        if (this.settings.useFilter)
        {
            if (this.settings.useBetween)
            {
                if (value < this.settings.betweenStart ||
                    value > this.settings.betweenEnd)
                {
                    return false;
                }
            }
            else if (this.settings.alamat == 0)
            {
                if (value > this.settings.of)
                {
                    return false;
                }
            }

            else if (this.settings.alamat == 1)
            {
                if (value != this.settings.of)
                {
                    return false;
                }
            }

            else if (this.settings.alamat == 2)
            {
                if (value < this.settings.of)
                {
                    return false;
                }
            }
        }
        else
        {
            return true;
        }
        return true;
    }

    private void filterExt_Min_TextChanged(object sender, EventArgs e)
    {
        int value;
        // Text that does not parse keeps the previous range start, but subscribers are still
        // notified.
        if (int.TryParse(this.filterExt_Min.Text, out value))
        {
            this.settings.betweenStart = value;
        }
        this.OnChanged();
    }

    private void txtExt1_TextChanged(object sender, EventArgs e)
    {
        int value;
        if (int.TryParse(this.txtExt1.Text, out value))
        {
            this.settings.betweenEnd = value;
        }
        this.OnChanged();
    }

    private void txtSizeVal_TextChanged(object sender, EventArgs e)
    {
        try
        {
            // Convert.ToInt32 throws on text that is not a whole number, such as a lone '-' while
            // typing. Such a keystroke shows a message box and leaves of at its previous value.
            this.settings.of = System.Convert.ToInt32(this.txtSizeVal.Text);
        }
        catch (Exception)
        {
            MessageBox.Show("Please enter a valid number.");
        }
        this.OnChanged();
    }

    private void comboadd_To_Msc_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The combo order is Min, Max, Equal, stored as alamat 2, 0 and 1, which matches the tests
        // in IsValueAccepted.
        switch (this.combo_Add_To_Msc.SelectedIndex)
        {
            case 0:
                {

                    this.settings.alamat = 2;
                }
                break;
            case 1:
                {

                    this.settings.alamat = 0;
                }
                break;
            case 2:
                {

                    this.settings.alamat = 1;
                }
                break;
        }
        this.OnChanged();
    }

    private void RadioBetween_CheckStateChanged(object sender, EventArgs e)
    {
        if (this.radioBetween.Checked)
        {
            this.filterExt_Min.Enabled = true;
            this.txtExt1.Enabled = true;
            this.settings.useBetween = true;
            // Setting the partner box raises its handler, which sets this box to the state it
            // already holds, and that ends the exchange.
            this.radioBelow.Checked = false;
            this.combo_Add_To_Msc.Enabled = false;
            this.txtSizeVal.Enabled = false;
        }
        else
        {
            this.filterExt_Min.Enabled = false;
            this.txtExt1.Enabled = false;
            this.radioBelow.Checked = true;
            this.settings.useBetween = false;
            this.combo_Add_To_Msc.Enabled = true;
            this.txtSizeVal.Enabled = true;
        }
        this.OnChanged();
    }

    private void RadioBelow_CheckStateChanged(object sender, EventArgs e)
    {

        if (this.radioBelow.Checked)
        {
            this.combo_Add_To_Msc.Enabled = true;
            this.txtSizeVal.Enabled = true;
            this.settings.useBetween = false;
            this.radioBetween.Checked = false;
            this.filterExt_Min.Enabled = false;
            this.txtExt1.Enabled = false;
        }
        else
        {
            this.combo_Add_To_Msc.Enabled = false;
            this.txtSizeVal.Enabled = false;
            this.radioBetween.Checked = true;
            this.settings.useBetween = true;
            this.filterExt_Min.Enabled = true;
            this.txtExt1.Enabled = true;
        }
        this.OnChanged();
    }

    private void checkUseFilter_CheckedChanged(object sender, EventArgs e)
    {
        this.settings.useFilter = this.checkUseFilter.Checked;
        if (this.checkUseFilter.Checked)
        {
            this.radioBetween.Enabled = true;
            this.radioBelow.Enabled = true;
            if (this.settings.useBetween)
            {
                this.radioBetween.Checked = true;
                this.radioBelow.Checked = false;
                this.txtExt1.Enabled = true;
                this.filterExt_Min.Enabled = true;
            }
            else
            {
                this.radioBetween.Checked = false;
                this.radioBelow.Checked = true;
                this.combo_Add_To_Msc.Enabled = true;
                this.txtSizeVal.Enabled = true;
            }
        }
        else
        {
            this.radioBetween.Enabled = false;
            this.radioBelow.Enabled = false;
            this.combo_Add_To_Msc.Enabled = false;
            this.txtExt1.Enabled = false;
            this.filterExt_Min.Enabled = false;
            this.txtSizeVal.Enabled = false;
        }
        // Runs in both branches so the mode boxes show the stored mode even while they are
        // disabled.
        if (this.settings.useBetween)
        {
            this.radioBetween.Checked = true;
            this.radioBelow.Checked = false;
        }
        else
        {
            this.radioBetween.Checked = false;
            this.radioBelow.Checked = true;
        }
        this.OnChanged();
    }

    private void FilterControl_Load(object sender, EventArgs e)
    {
        // The constructor's radio assignments run the radio handlers, which enable the chosen
        // mode's inputs regardless of the master box. This disables them again when the filter is
        // off.
        if (!this.checkUseFilter.Checked)
        {
            this.radioBetween.Enabled = false;
            this.radioBelow.Enabled = false;
            this.combo_Add_To_Msc.Enabled = false;
            this.txtExt1.Enabled = false;
            this.filterExt_Min.Enabled = false;
            this.txtSizeVal.Enabled = false;
        }
    }
}
