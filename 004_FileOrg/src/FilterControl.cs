/*
 * Edits one string filter criterion held in its own Settings instance and answers whether a name
 * passes it. Each checkbox or text change writes its value into Settings and calls every handler
 * added through AddFilterChangedHandler, so listeners can re-run Matches against the new state.
 * The check_and box switches the filter on or off and enables or disables the other inputs to
 * match.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using TagLib;
using TextBox = System.Windows.Forms.TextBox;
using DevExpress.XtraEditors;

public sealed class FilterControl : UserControl
{
    /// <summary>
    /// Working state written by the change handlers and read by Matches.
    /// </summary>
    public AppState.Criteria._String Settings;
    public string SourceName;
    public string DefaultTag;
    private AppState.ChangeHandler filterChanged;
    private IContainer components;
    private LabelControl lb_path;
    private GroupBox grp_filter;
    private CheckEdit ckb_unknow;
    private CheckEdit ckb_contain;
    private TextBox txt_name;
    private CheckEdit check_and;
    private SimpleButton sbtn_ok;

    public FilterControl()
    {
        InitializeComponent();
    }
    public FilterControl(string sourceName, AppState.Criteria._String settings)
    {
        InitializeComponent();
        // Suggestions come from the keyword history as it stands when the control is built.
        AutoCompleteStringCollection words = new AutoCompleteStringCollection();
        words.AddRange(AppState.KeywordHistory.ToArray());
        this.txt_name.AutoCompleteCustomSource = words;
        this.txt_name.AutoCompleteSource = AutoCompleteSource.CustomSource;
        this.txt_name.AutoCompleteMode = AutoCompleteMode.Suggest;
        this.SourceName = sourceName;
        // Settings is a new instance built from the argument, while the control states below are
        // read from the argument itself.
        this.Settings = new AppState.Criteria._String(settings);
        this.DefaultTag = "selectFile";
        Tag = "string";
        check_and.Text = "在当前目录下: " + sourceName + " 中查找";
        check_and.Tag = "namerr";
        // Assigning Checked or Text here can raise the change handlers, which write back into
        // Settings; no listener has been added yet, so no one outside is notified.
        check_and.Checked = settings.useFilter;
        ckb_contain.Tag = "在文件名中查找";
        ckb_contain.Checked = settings.contain;
        ckb_unknow.Tag = "help";
        ckb_unknow.Checked = settings.unknow;
        try
        {
            // If contain_String is null, ToString throws and the box keeps its empty text.
            txt_name.Text = settings.contain_String.ToString();
            txt_name.Tag = "nameText";
        }
        catch (Exception e){
            txt_name.Text = string.Empty;
        }
        ckb_contain.Text += "|" + sourceName;
        ckb_unknow.Text += sourceName;
    }

    /// <summary>
    /// 添加选项值变化事件
    /// </summary>
    /// <param name="value">委托方法</param>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddFilterChangedHandler(AppState.ChangeHandler value)
    {
        // Synchronized locks on this instance, so adding and removing handlers from different
        // threads do not interleave.
        filterChanged += value;
    }

    /// <summary>
    /// 删除选项值变化事件
    /// </summary>
    /// <param name="value">委托方法</param>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveFilterChangedHandler(AppState.ChangeHandler value)
    {
        filterChanged -= value;
    }

    private void ckb_contain_CheckedChanged(object sender, EventArgs e)
    {
        Settings.contain = ckb_contain.Checked;
        OnFilterChanged();
    }
    private void txt_name_TextChanged(object sender, EventArgs e)
    {
        Settings.contain_String = txt_name.Text;
        OnFilterChanged();
    }

    private void ckb_unknow_CheckedChanged(object sender, EventArgs e)
    {
        Settings.unknow = ckb_unknow.Checked;
        OnFilterChanged();
    }
    private void check_and_CheckedChanged(object sender, EventArgs e)
    {
        Settings.useFilter = check_and.Checked;
        OnFilterChanged();
        // Listeners are notified before and again after the inputs' enabled state changes, so each
        // toggle raises two notifications.
        if (!check_and.Checked)
        {
            ckb_contain.Enabled = false;
            ckb_unknow.Enabled = false;
            txt_name.Enabled = false;
        }
        else {
            ckb_contain.Enabled = true;
            ckb_unknow.Enabled = true;
            txt_name.Enabled = true;
        }
        
        OnFilterChanged();
    }

    /// <summary>
    /// 触发事件
    /// </summary>
    protected void OnFilterChanged()
    {
        if (filterChanged != null)
            filterChanged();
    }
    /// <summary>
    /// 文件筛选
    /// </summary>
    public bool Matches(string name)
    {
        
        // Null never matches, even with the filter off.
        if (name == null)
            return false;
        // With the filter off, every non-null name passes, including an empty one.
        if (Settings.useFilter)
        {
            if (Settings.contain)
            {
                string nameList = Settings.contain_String;
                // Keywords are split on '|' with empty pieces dropped, and any one
                // case-insensitive substring hit is enough: "live|mp3" passes "My LIVE Set"
                // through "live". Text made only of '|' leaves no keywords, so every name fails.
                string[] namel = nameList.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
                bool contains = false;
                for (int i = 0; i < namel.Length; i++)
                {
                    if (name.ToLower().Contains(namel[i].ToLower()))
                    {
                        contains = true;
                        break;
                    }
                    else {
                        contains = false;
                    }
                }
                if (contains == false)
                {
                    return false;
                }
            }
            // Rejects an empty name and the literal "unknow" in any case; this runs after the
            // keyword check, so a name must pass both.
            if (Settings.unknow)
            {
                if ((name == string.Empty) || ("unknow" == name.ToLower()))
                    return false;
            }
        }
        else
        {
            return true;
        }
        return true;
    }
    private void ux_File_Load(object sender, EventArgs e)
    {
        // Syncs the enabled state on load, because check_and can keep its designer value through
        // construction, and then its CheckedChanged handler never ran.
        if (!check_and.Checked)
        {
            ckb_contain.Enabled = false;
            ckb_unknow.Enabled = false;
            txt_name.Enabled = false;
        }
        else
        {
            ckb_contain.Enabled = true;
            ckb_unknow.Enabled = true;
            txt_name.Enabled = true;
        }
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
        this.lb_path = new LabelControl();
        this.grp_filter = new GroupBox();
        this.sbtn_ok = new SimpleButton();
        this.ckb_unknow = new CheckEdit();
        this.ckb_contain = new CheckEdit();
        this.txt_name = new TextBox();
        this.check_and = new CheckEdit();
        this.grp_filter.SuspendLayout();
        ((ISupportInitialize)(this.ckb_unknow.Properties)).BeginInit();
        ((ISupportInitialize)(this.ckb_contain.Properties)).BeginInit();
        ((ISupportInitialize)(this.check_and.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // lb_path
        // 
        this.lb_path.Location = new Point(8, 16);
        this.lb_path.Name = "lb_path";
        this.lb_path.Size = new Size(0, 13);
        this.lb_path.TabIndex = 13;
        // 
        // grp_filter
        // 
        this.grp_filter.Controls.Add(this.sbtn_ok);
        this.grp_filter.Controls.Add(this.ckb_unknow);
        this.grp_filter.Controls.Add(this.ckb_contain);
        this.grp_filter.Controls.Add(this.txt_name);
        this.grp_filter.Controls.Add(this.check_and);
        this.grp_filter.Location = new Point(10, 10);
        this.grp_filter.Name = "grp_filter";
        this.grp_filter.Size = new Size(438, 99);
        this.grp_filter.TabIndex = 15;
        this.grp_filter.TabStop = false;
        // 
        // sbtn_ok
        // 
        this.sbtn_ok.Appearance.Font = new Font("Tahoma", 6F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.sbtn_ok.Appearance.Options.UseFont = true;
        this.sbtn_ok.Location = new Point(399, 26);
        this.sbtn_ok.Name = "sbtn_ok";
        this.sbtn_ok.Size = new Size(33, 21);
        this.sbtn_ok.TabIndex = 20;
        this.sbtn_ok.Text = string.Empty;
        // 
        // ckb_unknow
        // 
        this.ckb_unknow.Location = new Point(21, 64);
        this.ckb_unknow.Name = "ckb_unknow";
        this.ckb_unknow.Properties.Caption = string.Empty;
        this.ckb_unknow.Size = new Size(264, 18);
        this.ckb_unknow.TabIndex = 12;
        this.ckb_unknow.CheckedChanged += new EventHandler(this.ckb_unknow_CheckedChanged);
        // 
        // ckb_contain
        // 
        this.ckb_contain.Location = new Point(21, 28);
        this.ckb_contain.Name = "ckb_contain";
        this.ckb_contain.Properties.Caption = string.Empty;
        this.ckb_contain.Size = new Size(249, 18);
        this.ckb_contain.TabIndex = 11;
        this.ckb_contain.CheckedChanged += new EventHandler(this.ckb_contain_CheckedChanged);
        // 
        // txt_name
        // 
        this.txt_name.Location = new Point(276, 26);
        this.txt_name.Name = "txt_name";
        this.txt_name.Size = new Size(117, 20);
        this.txt_name.TabIndex = 10;
        this.txt_name.TextChanged += new EventHandler(this.txt_name_TextChanged);
        // 
        // check_and
        // 
        this.check_and.EditValue = true;
        this.check_and.Location = new Point(6, 0);
        this.check_and.Name = "check_and";
        this.check_and.Properties.Caption = string.Empty;
        this.check_and.Size = new Size(170, 18);
        this.check_and.TabIndex = 9;
        this.check_and.CheckedChanged += new EventHandler(this.check_and_CheckedChanged);
        // 
        // FilterControl
        // 
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.grp_filter);
        this.Controls.Add(this.lb_path);
        this.Name = "FilterControl";
        this.Size = new Size(459, 119);
        this.Load += new EventHandler(this.ux_File_Load);
        this.grp_filter.ResumeLayout(false);
        this.grp_filter.PerformLayout();
        ((ISupportInitialize)(this.ckb_unknow.Properties)).EndInit();
        ((ISupportInitialize)(this.ckb_contain.Properties)).EndInit();
        ((ISupportInitialize)(this.check_and.Properties)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
