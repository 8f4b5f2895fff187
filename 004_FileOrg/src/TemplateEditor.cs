/*
 * Edits one named profile for a single media kind, kept as a .txt file in the roaming
 * ApplicationData folder under UFM\Profile\<kind folder>\<name>.txt. The profile holds a comma
 * list of filter fields, a comma list of entries, an output folder, a description and, for each
 * filter field, the values of its settings object. The public fields of T are found by reflection
 * and offered in two combo boxes. Adding a field makes a tab with a typed filter control, and
 * adding an entry fills the hidden entryListBox and the visible entryListView in the same order.
 * Almost every edit goes through EnableSaveButton, which writes the whole file again straight
 * away. ValidateFields checks a file object's tag values against the field tabs, and ImportSample
 * copies a dropped sample file to a path built from the entries.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Reflection;
using System.IO;
using System.Drawing;
using System.Diagnostics;

using DevExpress.XtraEditors;

/// <summary>
/// T is the tag type whose public fields become filter fields and entries, and K is the type of
/// file object handed to ValidateFields. The kind string ("get01" to "get04") picks the profile
/// folder, the concrete file class cast from K, the label texts and the ultrafm.ini line that
/// SaveEntryPath writes.
/// </summary>
public sealed class TemplateEditor<T, K> : DevExpress.XtraEditors.XtraForm
{
    bool modified;

    /// <summary>
    /// Filled in file order by LoadTemplate and rebuilt from entryListBox when OK is accepted, so
    /// after the dialog closes it holds the entry order the user left.
    /// </summary>
    public List<string> entryNames;
    /// <summary>
    /// One of "get01", "get02", "get03" or "get04", compared as a literal throughout; GetKindName
    /// shows it without its last character.
    /// </summary>
    string kind;
    /// <summary>
    /// Comma-terminated list of the field tabs in the order they were added, for example
    /// "Artist,Year,"; it mirrors addedFields and is saved as the first profile setting.
    /// </summary>
    string fieldNames;
    /// <summary>
    /// Set from folderTextBox by OK, Browse, a folder text change to an existing directory, and
    /// LoadTemplate.
    /// </summary>
    public string outputFolder;

    /// <summary>
    /// Names of the fields that already have a tab; it blocks duplicate tabs, and when it is empty
    /// ValidateFields accepts every file.
    /// </summary>
    List<string> addedFields;
    /// <summary>
    /// Holds the index of the entry last picked in entryListView; addEntryButton_Click resets it to
    /// 0.
    /// </summary>
    int selectedEntryIndex;

    private System.ComponentModel.IContainer components;
    public SimpleButton addSelectedFieldButton;
    public TabControl fieldTabs;
    public SimpleButton saveButton;
    public TextBox nameTextBox;
    public SimpleButton recentFilesButton;
    public ContextMenuStrip recentFilesMenu;
    public SimpleButton okButton;
    public GroupBox dropGroupBox;
    public SimpleButton moveDownButton;
    public SimpleButton moveUpButton;
    public ListBox entryListBox;
    public SimpleButton addEntryButton;
    public ComboBox entryComboBox;
    public LabelControl nameLabel;
    public LabelControl entryLabel;
    public LabelControl pathLabel;
    public TextBox descriptionTextBox;
    public SimpleButton openTemplateButton;
    public SimpleButton removeFieldButton;
    public TextBox folderTextBox;
    public SimpleButton browseButton;
    public SimpleButton removeTabButton;
    public ComboBox fieldComboBox;
    public GroupBox pathGroupBox;
    public LabelControl folderCaptionLabel;
    public LabelControl templateHintLabel;
    public LabelControl dataHintLabel;
    public LabelControl folderHintLabel;
    public LabelControl tabHintLabel;
    public TabControl pageTabs;
    public TabPage fieldPage;
    public TabPage listPage;
    public LabelControl fieldHintLabel;
    public LabelControl fieldNameLabel;
    public LabelControl fieldTitleLabel;
    public LabelControl listHintLabel;
    public LabelControl listNoteLabel;
    public LabelControl listTitleLabel;
    public LabelControl listCaptionLabel;
    public ListView entryListView;
    public LabelControl dropHintLabel;
    public LabelControl dropLabel;
    public LabelControl saveHintLabel;
    public LabelControl templateNoteLabel;
    public Panel dropPanel;
    public LabelControl nameCaptionLabel;
    public SimpleButton openFileButton;

    /// <summary>
    /// The constructor must call InitializeComponent before ApplyLabels, because ApplyLabels writes
    /// to labels that InitializeComponent creates; kind is set first so the label texts can include
    /// the kind name.
    /// </summary>
    public TemplateEditor(string fields, string templateKind)
    {
        kind = templateKind;
        InitializeComponent();

        ApplyLabels();

        selectedEntryIndex = 0;

        // This starting list is kept only until LoadTemplate, StartNewTemplate or CreateTemplate
        // resets fieldNames to empty.
        fieldNames = fields;

        TopLevel = true;

        addedFields = new List<string>();

        // Both combo boxes get the same public field names of T, so any field can be used as a
        // filter tab, an entry, or both.
        System.Reflection.FieldInfo[] typeFields = typeof(T).GetFields();
        for (int d = 0; d < typeFields.Length; d++)
        {
            fieldComboBox.Items.Add(typeFields[d].Name);
            entryComboBox.Items.Add(typeFields[d].Name);
        }
        // With no selection, the SelectedIndexChanged handlers keep the two add buttons disabled
        // until the user picks an item.
        fieldComboBox.SelectedIndex = -1;
        entryComboBox.SelectedIndex = -1;

        // The list must exist before LoadTemplate runs, because LoadTemplate clears it first.
        entryNames = new List<string>();
        // The save button starts disabled; nameTextBox_TextChanged, folderTextBox_TextChanged and
        // okButton_Click can turn it on again.
        saveButton.Enabled = false;
        fieldComboBox.SelectedIndex = -1;
        entryComboBox.SelectedIndex = -1;
    }

    #region dialog

    /// <summary>
    /// Besides enabling the button, this saves right away, and SaveTemplate disables the button
    /// again at its end. So every edit that calls this writes the profile file, and the button is
    /// left disabled after a save that succeeds.
    /// </summary>
    public void EnableSaveButton()
    {
        saveButton.Enabled = true;
        SaveTemplate();
    }

    /// <summary>
    /// Only SaveTemplate calls this, after the file has been written.
    /// </summary>
    private void DisableSaveButton()
    {
        saveButton.Enabled = false;
    }

    // the folder of this kind's profiles under UFM\Profile, as FirstIntstall and the shell extension name it
    private string KindFolder
    {
        // get01 maps to Musics, get02 to Videos and get04 to Images; every other value, get03
        // included, maps to Other.
        get { return kind == "get01" ? "Musics" : kind == "get02" ? "Videos" : kind == "get04" ? "Images" : "Other"; }
    }

    /// <summary>
    /// Returns kind without its last character, so "get04" becomes "get0". A null or empty kind, or
    /// any exception, gives "ImageFile" instead.
    /// </summary>
    private string GetKindName()
    {
        try
        {

            if (kind == null || kind == string.Empty)
                return "ImageFile";
            // Remove with start index Length - 1 drops exactly one trailing character.
            return kind.Remove(kind.Length - 1);
        }
        catch (Exception)
        {
            return "ImageFile";
        }
    }

    /// <summary>
    /// Each caption places GetKindName's result between two looked-up strings, so the labels name
    /// the current kind. The window title is set the same way.
    /// </summary>
    private void ApplyLabels()
    {
        templateHintLabel.Text = "Here you can see " + GetKindName() + " Settings (.ini files)";
        tabHintLabel.Text = StringLookup.Get(-259615637) + GetKindName() + StringLookup.Get(-259615664);
        // For kind "get04" the list tab reads "get0[s]".
        listPage.Text = GetKindName() + "[s]";
        fieldTitleLabel.Text = StringLookup.Get(-259615809) + GetKindName() + StringLookup.Get(-259615871);
        listCaptionLabel.Text = StringLookup.Get(-259615637) + GetKindName() + StringLookup.Get(-259615784);
        dropHintLabel.Text = StringLookup.Get(-259615941) + GetKindName() + StringLookup.Get(-259615966);
        saveHintLabel.Text = StringLookup.Get(-259615996) + GetKindName() + StringLookup.Get(-259615901);
        templateNoteLabel.Text = StringLookup.Get(-259615916) + GetKindName() + StringLookup.Get(-259615928);
        this.Text = GetKindName() + " Editor";
    }



    /// <summary>
    /// Returns false at the first tab control that rejects a field value, or when a matched field's
    /// value is null, and true otherwise. It also returns true for any kind outside the four
    /// handled ones and whenever no field tabs exist. For each public field of T, every tab is
    /// scanned. The first control on a tab is cast according to its Tag string, and its own name
    /// property is compared with the field name. On a match, the field is read from the file
    /// object's Tag and converted, and the control is asked to accept the value.
    /// </summary>
    public bool ValidateFields(K info)
    {

        // The four kind branches below run the same check and differ only in the class that info
        // is cast to.
        if (kind == "get04")
        {
            // An as-cast gives null when info is some other class, and reading myreg.Tag below
            // then throws out of ValidateFields.
            FileOrg.ImageFile myreg = info as FileOrg.ImageFile;

            // When there are no field tabs there is nothing to test, so the kind branch is skipped
            // and the method returns true.
            if (addedFields.Count > 0)
            {
                // The outer loop runs over the fields and the inner loop over the tabs, so a field
                // without a tab is never tested.
                FieldInfo[] fields = typeof(T).GetFields();
                for (int d = 0; d < fields.Length; d++)
                {
                    foreach (TabPage mypage in fieldTabs.TabPages)
                    {
                        // Each field tab holds its filter control as its first child; both
                        // LoadTemplate and addSelectedFieldButton_Click add exactly one control
                        // per tab.
                        Control mycontrol = mypage.Controls[0];

                        // The Tag string chooses which control class to cast to. A Tag outside the
                        // four cases skips the tab, and a null Tag throws here.
                        switch (mycontrol.Tag.ToString())
                        {

                            case "datetime":
                                {
                                    DateFilterControl mymin1 = mycontrol as DateFilterControl;
                                    // Date controls are matched on columnName, while the other
                                    // classes use title or SourceName.
                                    if (mymin1.columnName == fields[d].Name)
                                    {
                                        FieldInfo fi1 = typeof(T).GetField(fields[d].Name);
                                        // The value comes from the file object's Tag through T's
                                        // FieldInfo, so that Tag must be an instance of T.
                                        var value1 = fi1.GetValue(myreg.Tag);

                                        if (value1 != null)
                                        {
                                            // A value that cannot be converted to DateTime throws
                                            // from Convert, and nothing here catches it.
                                            DateTime dtIs = Convert.ToDateTime(value1);
                                            if (mymin1.IsMatch(dtIs) == false)
                                            {
                                                // The field name, the control's settings object and
                                                // the value's type are saved in AppState, so the
                                                // caller can report which filter rejected the file.
                                                AppState.FailedField = fi1.Name;
                                                AppState.FailedSettings = mymin1.filter;
                                                AppState.FailedType = dtIs.GetType();
                                                return false;
                                            }
                                        }
                                        else
                                        {
                                            // A null tag value rejects the file without updating
                                            // AppState, so the Failed values stay from an earlier
                                            // failure.
                                            return false;
                                        }

                                        // The break leaves only the switch; the foreach goes on
                                        // with the remaining tabs for the same field.
                                        break;
                                    }

                                    break;
                                }
                            case "int":
                                {
                                    NumberFilterControl mymin = mycontrol as NumberFilterControl;
                                    // Number controls are matched on title.
                                    if (mymin.title == fields[d].Name)
                                    {

                                        FieldInfo fi1 = typeof(T).GetField(fields[d].Name);
                                        var value1 = fi1.GetValue(myreg.Tag);

                                        if (value1 != null)
                                        {
                                            // Convert.ToInt32 throws on values outside the int
                                            // range or on text that is not a number.
                                            int intIs = Convert.ToInt32(value1);

                                            if (mymin.IsValueAccepted(intIs) == false)
                                            {
                                                AppState.FailedField = fi1.Name;
                                                AppState.FailedSettings = mymin.settings;
                                                AppState.FailedType = intIs.GetType();
                                                return false;
                                            }
                                        }
                                        else
                                        {
                                            return false;
                                        }
                                        break;
                                    }

                                    break;
                                }
                            case "string":
                                {

                                    FilterControl mymin = mycontrol as FilterControl;
                                    // String controls are matched on SourceName, and the value is
                                    // compared as text through Matches.
                                    if (mymin.SourceName == fields[d].Name)
                                    {
                                        FieldInfo fi1 = typeof(T).GetField(fields[d].Name);

                                        var value1 = fi1.GetValue(myreg.Tag);
                                        if (value1 != null)
                                        {
                                            string strIs = Convert.ToString(value1);
                                            if (mymin.Matches(strIs) == false)
                                            {
                                                AppState.FailedField = fi1.Name;
                                                AppState.FailedSettings = mymin.Settings;
                                                AppState.FailedType = strIs.GetType();
                                                return false;
                                            }
                                        }
                                        else
                                        {
                                            return false;
                                        }
                                        break;

                                    }

                                    break;
                                }
                            case "bool":
                                {
                                    BooleanFieldEditor mymin = mycontrol as BooleanFieldEditor;
                                    // Bool controls are matched on title, the same property that
                                    // SaveTemplate uses to build their setting keys.
                                    if (mymin.title == fields[d].Name)
                                    {

                                        FieldInfo fi1 = typeof(T).GetField(fields[d].Name);
                                        var value1 = fi1.GetValue(myreg.Tag);
                                        if (value1 != null)
                                        {
                                            bool blIs = Convert.ToBoolean(value1);
                                            if (mymin.IsValueAccepted(blIs) == false)
                                            {
                                                AppState.FailedField = fi1.Name;
                                                AppState.FailedSettings = mymin.settings;
                                                AppState.FailedType = blIs.GetType();
                                                return false;
                                            }
                                        }
                                        else
                                        {
                                            return false;
                                        }

                                        break;

                                    }

                                    break;
                                }
                        }
                    }
                }
            }
        }

        // Music branch: the same field-by-tab check as the image branch, with info cast to
        // MusicFile.
        if (kind == "get01")
        {
            MusicFile myreg = info as MusicFile;

            if (addedFields.Count > 0)
            {
                FieldInfo[] fields = typeof(T).GetFields();
                for (int d = 0; d < fields.Length; d++)
                {
                    foreach (TabPage mypage in fieldTabs.TabPages)
                    {
                        Control mycontrol = mypage.Controls[0];

                        switch (mycontrol.Tag.ToString())
                        {

                            case "datetime":
                                {
                                    DateFilterControl mymin1 = mycontrol as DateFilterControl;
                                    if (mymin1.columnName == fields[d].Name)
                                    {
                                        FieldInfo fi1 = typeof(T).GetField(fields[d].Name);
                                        var value1 = fi1.GetValue(myreg.Tag);

                                        if (value1 != null)
                                        {
                                            DateTime dtIs = Convert.ToDateTime(value1);
                                            if (mymin1.IsMatch(dtIs) == false)
                                            {
                                                AppState.FailedField = fi1.Name;
                                                AppState.FailedSettings = mymin1.filter;
                                                AppState.FailedType = dtIs.GetType();
                                                return false;
                                            }
                                        }
                                        else
                                        {
                                            return false;
                                        }

                                        break;
                                    }

                                    break;
                                }
                            case "int":
                                {
                                    NumberFilterControl mymin = mycontrol as NumberFilterControl;
                                    if (mymin.title == fields[d].Name)
                                    {

                                        FieldInfo fi1 = typeof(T).GetField(fields[d].Name);
                                        var value1 = fi1.GetValue(myreg.Tag);

                                        if (value1 != null)
                                        {
                                            int intIs = Convert.ToInt32(value1);

                                            if (mymin.IsValueAccepted(intIs) == false)
                                            {
                                                AppState.FailedField = fi1.Name;
                                                AppState.FailedSettings = mymin.settings;
                                                AppState.FailedType = intIs.GetType();
                                                return false;
                                            }
                                        }
                                        else
                                        {
                                            return false;
                                        }
                                        break;
                                    }

                                    break;
                                }
                            case "string":
                                {

                                    FilterControl mymin = mycontrol as FilterControl;
                                    if (mymin.SourceName == fields[d].Name)
                                    {
                                        FieldInfo fi1 = typeof(T).GetField(fields[d].Name);

                                        var value1 = fi1.GetValue(myreg.Tag);
                                        if (value1 != null)
                                        {
                                            string strIs = Convert.ToString(value1);
                                            if (mymin.Matches(strIs) == false)
                                            {
                                                AppState.FailedField = fi1.Name;
                                                AppState.FailedSettings = mymin.Settings;
                                                AppState.FailedType = strIs.GetType();
                                                return false;
                                            }
                                        }
                                        else
                                        {
                                            return false;
                                        }
                                        break;

                                    }

                                    break;
                                }
                            case "bool":
                                {
                                    BooleanFieldEditor mymin = mycontrol as BooleanFieldEditor;
                                    if (mymin.title == fields[d].Name)
                                    {

                                        FieldInfo fi1 = typeof(T).GetField(fields[d].Name);
                                        var value1 = fi1.GetValue(myreg.Tag);
                                        if (value1 != null)
                                        {
                                            bool blIs = Convert.ToBoolean(value1);
                                            if (mymin.IsValueAccepted(blIs) == false)
                                            {
                                                AppState.FailedField = fi1.Name;
                                                AppState.FailedSettings = mymin.settings;
                                                AppState.FailedType = blIs.GetType();
                                                return false;
                                            }
                                        }
                                        else
                                        {
                                            return false;
                                        }

                                        break;


                                    }

                                    break;
                                }
                        }
                    }
                }
            }
        }
        // Video branch: the same check as above, with info cast to VideoFile.
        if (kind == "get02")
        {
            VideoFile myreg = info as VideoFile;


            if (addedFields.Count > 0)
            {
                FieldInfo[] fields = typeof(T).GetFields();
                for (int d = 0; d < fields.Length; d++)
                {
                    foreach (TabPage mypage in fieldTabs.TabPages)
                    {
                        Control mycontrol = mypage.Controls[0];

                        switch (mycontrol.Tag.ToString())
                        {

                            case "datetime":
                                {
                                    DateFilterControl mymin1 = mycontrol as DateFilterControl;
                                    if (mymin1.columnName == fields[d].Name)
                                    {
                                        FieldInfo fi1 = typeof(T).GetField(fields[d].Name);
                                        var value1 = fi1.GetValue(myreg.Tag);

                                        if (value1 != null)
                                        {
                                            DateTime dtIs = Convert.ToDateTime(value1);
                                            if (mymin1.IsMatch(dtIs) == false)
                                            {
                                                AppState.FailedField = fi1.Name;
                                                AppState.FailedSettings = mymin1.filter;
                                                AppState.FailedType = dtIs.GetType();
                                                return false;
                                            }
                                        }
                                        else
                                        {
                                            return false;
                                        }

                                        break;
                                    }

                                    break;
                                }
                            case "int":
                                {
                                    NumberFilterControl mymin = mycontrol as NumberFilterControl;
                                    if (mymin.title == fields[d].Name)
                                    {

                                        FieldInfo fi1 = typeof(T).GetField(fields[d].Name);
                                        var value1 = fi1.GetValue(myreg.Tag);

                                        if (value1 != null)
                                        {
                                            int intIs = Convert.ToInt32(value1);

                                            if (mymin.IsValueAccepted(intIs) == false)
                                            {
                                                AppState.FailedField = fi1.Name;
                                                AppState.FailedSettings = mymin.settings;
                                                AppState.FailedType = intIs.GetType();
                                                return false;
                                            }
                                        }
                                        else
                                        {
                                            return false;
                                        }
                                        break;
                                    }

                                    break;
                                }
                            case "string":
                                {

                                    FilterControl mymin = mycontrol as FilterControl;
                                    if (mymin.SourceName == fields[d].Name)
                                    {
                                        FieldInfo fi1 = typeof(T).GetField(fields[d].Name);

                                        var value1 = fi1.GetValue(myreg.Tag);
                                        if (value1 != null)
                                        {
                                            string strIs = Convert.ToString(value1);
                                            if (mymin.Matches(strIs) == false)
                                            {
                                                AppState.FailedField = fi1.Name;
                                                AppState.FailedSettings = mymin.Settings;
                                                AppState.FailedType = strIs.GetType();
                                                return false;
                                            }
                                        }
                                        else
                                        {
                                            return false;
                                        }
                                        break;

                                    }

                                    break;
                                }
                            case "bool":
                                {
                                    BooleanFieldEditor mymin = mycontrol as BooleanFieldEditor;
                                    if (mymin.title == fields[d].Name)
                                    {

                                        FieldInfo fi1 = typeof(T).GetField(fields[d].Name);
                                        var value1 = fi1.GetValue(myreg.Tag);
                                        if (value1 != null)
                                        {
                                            bool blIs = Convert.ToBoolean(value1);
                                            if (mymin.IsValueAccepted(blIs) == false)
                                            {
                                                AppState.FailedField = fi1.Name;
                                                AppState.FailedSettings = mymin.settings;
                                                AppState.FailedType = blIs.GetType();
                                                return false;
                                            }
                                        }
                                        else
                                        {
                                            return false;
                                        }

                                        break;

                                    }

                                    break;
                                }
                        }
                    }
                }
            }
        }
        // The get03 branch runs the same check, with info cast to FileTagLoader.
        if (kind == "get03")
        {
            FileTagLoader myreg = info as FileTagLoader;


            if (addedFields.Count > 0)
            {
                FieldInfo[] fields = typeof(T).GetFields();
                for (int d = 0; d < fields.Length; d++)
                {
                    foreach (TabPage mypage in fieldTabs.TabPages)
                    {
                        Control mycontrol = mypage.Controls[0];

                        switch (mycontrol.Tag.ToString())
                        {

                            case "datetime":
                                {
                                    DateFilterControl mymin1 = mycontrol as DateFilterControl;
                                    if (mymin1.columnName == fields[d].Name)
                                    {
                                        FieldInfo fi1 = typeof(T).GetField(fields[d].Name);
                                        var value1 = fi1.GetValue(myreg.Tag);

                                        if (value1 != null)
                                        {
                                            DateTime dtIs = Convert.ToDateTime(value1);
                                            if (mymin1.IsMatch(dtIs) == false)
                                            {
                                                AppState.FailedField = fi1.Name;
                                                AppState.FailedSettings = mymin1.filter;
                                                AppState.FailedType = dtIs.GetType();
                                                return false;
                                            }
                                        }
                                        else
                                        {
                                            return false;
                                        }

                                        break;
                                    }

                                    break;
                                }
                            case "int":
                                {
                                    NumberFilterControl mymin = mycontrol as NumberFilterControl;
                                    if (mymin.title == fields[d].Name)
                                    {

                                        FieldInfo fi1 = typeof(T).GetField(fields[d].Name);
                                        var value1 = fi1.GetValue(myreg.Tag);

                                        if (value1 != null)
                                        {
                                            int intIs = Convert.ToInt32(value1);

                                            if (mymin.IsValueAccepted(intIs) == false)
                                            {
                                                AppState.FailedField = fi1.Name;
                                                AppState.FailedSettings = mymin.settings;
                                                AppState.FailedType = intIs.GetType();
                                                return false;
                                            }
                                        }
                                        else
                                        {
                                            return false;
                                        }
                                        break;
                                    }

                                    break;
                                }
                            case "string":
                                {

                                    FilterControl mymin = mycontrol as FilterControl;
                                    if (mymin.SourceName == fields[d].Name)
                                    {
                                        FieldInfo fi1 = typeof(T).GetField(fields[d].Name);

                                        var value1 = fi1.GetValue(myreg.Tag);
                                        if (value1 != null)
                                        {
                                            string strIs = Convert.ToString(value1);
                                            if (mymin.Matches(strIs) == false)
                                            {
                                                AppState.FailedField = fi1.Name;
                                                AppState.FailedSettings = mymin.Settings;
                                                AppState.FailedType = strIs.GetType();
                                                return false;
                                            }
                                        }
                                        else
                                        {
                                            return false;
                                        }
                                        break;

                                    }

                                    break;
                                }
                            case "bool":
                                {
                                    BooleanFieldEditor mymin = mycontrol as BooleanFieldEditor;
                                    if (mymin.title == fields[d].Name)
                                    {

                                        FieldInfo fi1 = typeof(T).GetField(fields[d].Name);
                                        var value1 = fi1.GetValue(myreg.Tag);
                                        if (value1 != null)
                                        {
                                            bool blIs = Convert.ToBoolean(value1);
                                            if (mymin.IsValueAccepted(blIs) == false)
                                            {
                                                AppState.FailedField = fi1.Name;
                                                AppState.FailedSettings = mymin.settings;
                                                AppState.FailedType = blIs.GetType();
                                                return false;
                                            }
                                        }
                                        else
                                        {
                                            return false;
                                        }

                                        break;


                                    }

                                    break;
                                }
                        }
                    }
                }
            }
        }

        // Reached when no matched control rejected its value, or when no branch applied to the
        // kind.
        return true;
    }

    #endregion

    #region AddObject

    /// <summary>
    /// Appends one entry to both views so their indexes stay equal. The view gets a new one-image
    /// list loaded from folder.png next to the executable, and every item uses image index 0. If
    /// the image file is missing, Image.FromFile throws before either list changes.
    /// </summary>
    private void AddEntry(string entry)
    {
        ImageList images = new ImageList();
        images.ColorDepth = ColorDepth.Depth16Bit;
        images.ImageSize = new Size(40, 40);
        images.Images.Add(Image.FromFile(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "folder.png")));
        // The old image list is disposed before it is replaced. All items use index 0, so swapping
        // in a list with the same single image keeps their icons.
        if (entryListView.LargeImageList != null)
            entryListView.LargeImageList.Dispose();
        entryListView.LargeImageList = images;
        ListViewItem item = new ListViewItem();
        item.Text = entry;
        item.ImageIndex = 0;
        entryListView.Items.Add(item);
        entryListBox.Items.Add(entry);
    }

    /// <summary>
    /// Rebuilds entryListView from entryListBox, which is the list the reorder and delete handlers
    /// change. This keeps item i of the view equal to item i of the list box, and
    /// entryListView_SelectedIndexChanged relies on that.
    /// </summary>
    private void RefreshEntryView()
    {
        entryListView.Items.Clear();

        for (int myI = 0; myI < entryListBox.Items.Count; myI++)
        {
            ImageList images = new ImageList();
            images.ColorDepth = ColorDepth.Depth16Bit;
            images.ImageSize = new Size(40, 40);
            images.Images.Add(Image.FromFile(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "folder.png")));
            if (entryListView.LargeImageList != null)
                entryListView.LargeImageList.Dispose();
            entryListView.LargeImageList = images;
            ListViewItem item = new ListViewItem();
            item.Text = entryListBox.Items[myI].ToString();
            item.ImageIndex = 0;
            entryListView.Items.Add(item);
        }
    }

    #endregion

    #region load, save, remove

    /// <summary>
    /// Replaces the whole editor state with the profile named name. It reads rows 2 to 5 of the
    /// file as fields, entries, folder and description, taking the text after the first '='. The
    /// entries are added first. Then a typed tab is built for each field not seen before, and its
    /// settings object is built from the profile path and the field name. A file with fewer than
    /// six rows throws here, and callers other than the delete handler do not catch it.
    /// </summary>
    public void LoadTemplate(string name)
    {
        // Everything is cleared first, so no tabs or entries from the previous profile are mixed
        // into the loaded one.
        addedFields.Clear();
        fieldTabs.TabPages.Clear();
        entryListBox.Items.Clear();
        entryListView.Items.Clear();
        entryNames.Clear();
        fieldNames = string.Empty;
        // The path below is built from nameTextBox.Text, so it must be set before the path is
        // built; setting it also fires nameTextBox_TextChanged.
        nameTextBox.Text = name;

        string[] file_ = new string[6];

        file_[0] = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
        file_[1] = @"\UFM\Profile\";
        file_[2] = KindFolder;
        file_[3] = @"\";
        file_[4] = nameTextBox.Text;
        file_[5] = ".txt";

        string[] singleline;


        singleline = AppState.ExclusionLoader.ReadRows(string.Concat(file_));




        // A row without '=' gives IndexOf -1, and -1 + 1 = 0 keeps the whole row. A row such as
        // "x=Artist,Year," splits into ["Artist","Year"], because RemoveEmptyEntries drops the
        // empty piece after the trailing comma.
        string sTemp_options1 = singleline[2].Substring(singleline[2].IndexOf("=") + 1);
        string[] items1 = sTemp_options1.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
        string sTemp_options2 = singleline[3].Substring(singleline[3].IndexOf("=") + 1);
        string[] items2 = sTemp_options2.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
        string sTemp_options3 = singleline[4].Substring(singleline[4].IndexOf("=") + 1);
        string sTemp_options4 = singleline[5].Substring(singleline[5].IndexOf("=") + 1);



        descriptionTextBox.Text = sTemp_options4;
        folderTextBox.Text = sTemp_options3;
        outputFolder = sTemp_options3;


        // Entries are kept in file order in the views and in entryNames, and duplicate entries are
        // allowed.
        for (int item = 0; item < items2.Length; item++)
        {
            this.AddEntry(items2[item]);
            entryNames.Add(items2[item]);
        }

        // Repeated field names in the file produce only one tab, because addedFields is checked
        // before each one.
        for (int item = 0; item < items1.Length; item++)
        {
            if (!addedFields.Contains(items1[item]))
            {
                // A name that is not a public field of T gives null here, and the FieldType read
                // below then throws out of LoadTemplate.
                FieldInfo fi1 = typeof(T).GetField(items1[item]);

                System.Windows.Forms.TabPage fd = new System.Windows.Forms.TabPage();
                fd.Text = items1[item];

                // The Tag keeps the bare field name, which removeTabButton_Click uses to remove it
                // from fieldNames and addedFields.
                fd.Tag = items1[item];

                // Only int, string, bool and DateTime fields get a control. A field of any other
                // type still gets an empty tab and is recorded, and ValidateFields and
                // SaveTemplate then throw on that tab when they read its first control.
                if (fi1.FieldType == typeof(int))
                {
                    string value = items1[item];
                    string[] file_2 = new string[6];

                    file_2[0] = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                    file_2[1] = @"\UFM\Profile\";
                    file_2[2] = KindFolder;
                    file_2[3] = @"\";
                    file_2[4] = nameTextBox.Text;
                    file_2[5] = ".txt";

                    // The settings object is given the profile path and field name, unlike the
                    // default-built settings in addSelectedFieldButton_Click.
                    NumberFilterControl control = new NumberFilterControl(value, new AppState.Criteria.FilterSettings(string.Concat(file_2), fi1.Name));
                    fd.Controls.Add(control);
                    // Each loaded control's change event is routed to OnFilterChanged, so editing
                    // a loaded filter saves the profile.
                    control.AddChangedHandler(new AppState.ChangeHandler(OnFilterChanged));
                }
                if (fi1.FieldType == typeof(string))
                {
                    string value = items1[item];
                    string[] file_3 = new string[6];

                    file_3[0] = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                    file_3[1] = @"\UFM\Profile\";
                    file_3[2] = KindFolder;
                    file_3[3] = @"\";
                    file_3[4] = nameTextBox.Text;
                    file_3[5] = ".txt";

                    FilterControl control = new FilterControl(value, new AppState.Criteria._String(string.Concat(file_3), fi1.Name));
                    fd.Controls.Add(control);
                    control.AddFilterChangedHandler(new AppState.ChangeHandler(OnFilterChanged));
                }
                if (fi1.FieldType == typeof(bool))
                {
                    string value = items1[item];
                    string[] file_4 = new string[6];

                    file_4[0] = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                    file_4[1] = @"\UFM\Profile\";
                    file_4[2] = KindFolder;
                    file_4[3] = @"\";
                    file_4[4] = nameTextBox.Text;
                    file_4[5] = ".txt";

                    BooleanFieldEditor control = new BooleanFieldEditor(value, new AppState.Criteria._Bool(string.Concat(file_4), fi1.Name));
                    fd.Controls.Add(control);
                    control.AddChangedHandler(new AppState.ChangeHandler(OnFilterChanged));
                }
                if (fi1.FieldType == typeof(DateTime))
                {
                    string value = items1[item];
                    string[] file_5 = new string[6];

                    file_5[0] = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                    file_5[1] = @"\UFM\Profile\";
                    file_5[2] = KindFolder;
                    file_5[3] = @"\";
                    file_5[4] = nameTextBox.Text;
                    file_5[5] = ".txt";

                    DateFilterControl control = new DateFilterControl(value, new AppState.Criteria._DateTime(string.Concat(file_5), fi1.Name));
                    fd.Controls.Add(control);
                    control.AddFilterChanged(new AppState.ChangeHandler(OnFilterChanged));
                }
                fieldTabs.TabPages.Add(fd);



                // Rebuilt in the same comma-terminated form that SaveTemplate writes and
                // removeTabButton_Click edits.
                fieldNames = fieldNames + items1[item] + ",";
                addedFields.Add(items1[item]);
            }
        }
    }

    /// <summary>
    /// The add-field button is enabled only while a field is selected.
    /// </summary>
    private void fieldComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (fieldComboBox.SelectedIndex == -1)
        {
            addSelectedFieldButton.Enabled = false;
            return;
        }
        addSelectedFieldButton.Enabled = true;
    }

    /// <summary>
    /// Adds a tab for the selected field of T unless one already exists. The new control starts
    /// with default settings and is wired to OnFilterChanged. The name is added to fieldNames and
    /// addedFields, the combo selection is cleared, and the profile is saved at once.
    /// </summary>
    private void addSelectedFieldButton_Click(object sender, EventArgs e)
    {
        if (fieldComboBox.SelectedIndex == -1)
        {
            MessageBox.Show("Please select an item to add");
            return;
        }

        // A field that already has a tab is ignored silently, with no message and no save.
        if (!addedFields.Contains(fieldComboBox.SelectedItem.ToString()))
        {
            System.Reflection.FieldInfo fl = typeof(T).GetField(fieldComboBox.SelectedItem.ToString());

            TabPage mypage = new TabPage();

            mypage.Text = fieldComboBox.SelectedItem.ToString();
            mypage.Tag = fieldComboBox.SelectedItem.ToString();
            if (fl.FieldType == typeof(int))
            {
                NumberFilterControl my = new NumberFilterControl(fieldComboBox.SelectedItem.ToString(), new AppState.Criteria.FilterSettings());

                mypage.Controls.Add(my);
                my.AddChangedHandler(new AppState.ChangeHandler(OnFilterChanged));
            }
            if (fl.FieldType == typeof(string))
            {
                FilterControl my = new FilterControl(fieldComboBox.SelectedItem.ToString(), new AppState.Criteria._String());

                mypage.Controls.Add(my);
                my.AddFilterChangedHandler(new AppState.ChangeHandler(OnFilterChanged));
            }
            if (fl.FieldType == typeof(bool))
            {
                BooleanFieldEditor my = new BooleanFieldEditor(fieldComboBox.SelectedItem.ToString(), new AppState.Criteria._Bool());

                mypage.Controls.Add(my);
                my.AddChangedHandler(new AppState.ChangeHandler(OnFilterChanged));
            }
            if (fl.FieldType == typeof(DateTime))
            {
                DateFilterControl my = new DateFilterControl(fieldComboBox.SelectedItem.ToString(), new AppState.Criteria._DateTime());
                my.AddFilterChanged(new AppState.ChangeHandler(OnFilterChanged));
                mypage.Controls.Add(my);
            }

            fieldTabs.TabPages.Add(mypage);

            // For example, adding "Year" to "Artist," gives "Artist,Year,".
            fieldNames = fieldNames + fieldComboBox.SelectedItem.ToString() + ",";
            addedFields.Add(fieldComboBox.SelectedItem.ToString());
            fieldComboBox.SelectedIndex = -1;
            EnableSaveButton();
        }
    }

    /// <summary>
    /// Every change raised by a filter control rewrites the profile file through EnableSaveButton.
    /// </summary>
    private void OnFilterChanged()
    {
        EnableSaveButton();
    }

    /// <summary>
    /// The add-entry button is enabled only while an entry is selected in the combo box.
    /// </summary>
    private void entryComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (entryComboBox.SelectedIndex == -1)
        {
            addEntryButton.Enabled = false;
            return;
        }
        addEntryButton.Enabled = true;
    }

    private void saveButton_Click(object sender, EventArgs e)
    {
        SaveTemplate();
    }

    /// <summary>
    /// Rewrites the current profile file from the editor state. It deletes the old file, creates a
    /// ScriptBuilder on the same path, and queues four header settings followed by one setting for
    /// each field of each tab's settings object. Execute then writes the file and the save button
    /// is disabled.
    /// </summary>
    private void SaveTemplate()
    {
        // Delete errors, such as a missing profile folder, are ignored, and a missing file is not
        // an error for File.Delete.
        try
        {
            string[] file_ = new string[6];

            file_[0] = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            file_[1] = @"\UFM\Profile\";
            file_[2] = KindFolder;
            file_[3] = @"\";
            file_[4] = nameTextBox.Text;
            file_[5] = ".txt";

            System.IO.File.Delete(string.Concat(file_));
        }
        catch (Exception)
        {
        }

        string[] file_1 = new string[6];

        file_1[0] = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
        file_1[1] = @"\UFM\Profile\";
        file_1[2] = KindFolder;
        file_1[3] = @"\";
        file_1[4] = nameTextBox.Text;
        file_1[5] = ".txt";

        ScriptBuilder builder = new ScriptBuilder(string.Concat(file_1), nameTextBox.Text, ScriptBuilder.ScriptKind.ReadWrite);
        string entries = string.Empty;

        // For entries "Artist" and "Album" this gives "Artist,Album,"; LoadTemplate drops the
        // empty piece after the last comma when it splits.
        for (int x = 0; x < entryListBox.Items.Count; x++)
        {
            entries = string.Concat(entries, entryListBox.Items[x], ",");
        }

        // LoadTemplate reads fields, entries, folder and description from rows 2 to 5, the same
        // order as these four calls. The same type argument is passed for all four calls.
        builder.UpdateSetting(StringLookup.Get(-259616203), typeof(System.Boolean), fieldNames);
        builder.UpdateSetting(StringLookup.Get(-259616035), typeof(System.Boolean), entries);
        builder.UpdateSetting(StringLookup.Get(-259616213), typeof(System.Boolean), folderTextBox.Text);
        builder.UpdateSetting(StringLookup.Get(-259592402), typeof(System.Boolean), descriptionTextBox.Text);

        foreach (TabPage mypage in fieldTabs.TabPages)
        {
            // The same first-control and Tag switch as in ValidateFields; each case reflects over
            // the public fields of that control's settings class.
            Control mycontrol = mypage.Controls[0];

            switch (mycontrol.Tag.ToString())
            {
                case "datetime":
                    {
                        DateFilterControl mymin1 = mycontrol as DateFilterControl;
                        System.Reflection.FieldInfo[] fields1 = typeof(AppState.Criteria._DateTime).GetFields();
                        // The loop starts at index 1, so the first reflected field is never
                        // written, and a field named "_fieldname" is also skipped.
                        for (int d1 = 1; d1 < fields1.Length; d1++)
                        {
                            if (fields1[d1].Name != "_fieldname")
                            {
                                FieldInfo fi1 = typeof(AppState.Criteria._DateTime).GetField(fields1[d1].Name);
                                // The key is the control's column name, an underscore and the
                                // settings field name; a column "Year" with settings field "X"
                                // writes "Year_X". A null settings value throws on ToString.
                                builder.UpdateSetting(mymin1.columnName + "_" + fields1[d1].Name, typeof(System.DateTime), fi1.GetValue(mymin1.filter).ToString());
                            }
                        }

                        break;
                    }
                case "int":
                    {
                        NumberFilterControl mymin = mycontrol as NumberFilterControl;
                        System.Reflection.FieldInfo[] fields1 = typeof(AppState.Criteria.FilterSettings).GetFields();
                        for (int d1 = 1; d1 < fields1.Length; d1++)
                        {
                            if (fields1[d1].Name != "_fieldname")
                            {
                                FieldInfo fi1 = typeof(AppState.Criteria.FilterSettings).GetField(fields1[d1].Name);
                                builder.UpdateSetting(mymin.title + "_" + fields1[d1].Name, typeof(int), fi1.GetValue(mymin.settings).ToString());
                            }
                        }

                        break;
                    }
                case "string":
                    {
                        FilterControl mymin = mycontrol as FilterControl;
                        System.Reflection.FieldInfo[] fields1 = typeof(AppState.Criteria._String).GetFields();
                        for (int d1 = 1; d1 < fields1.Length; d1++)
                        {
                            if (fields1[d1].Name != "_fieldname")
                            {
                                FieldInfo fi1 = typeof(AppState.Criteria._String).GetField(fields1[d1].Name);
                                builder.UpdateSetting(mymin.SourceName + "_" + fields1[d1].Name, typeof(string), fi1.GetValue(mymin.Settings).ToString());
                            }
                        }

                        break;
                    }
                case "bool":
                    {
                        BooleanFieldEditor mymin = mycontrol as BooleanFieldEditor;
                        System.Reflection.FieldInfo[] fields = typeof(AppState.Criteria._Bool).GetFields();
                        for (int d = 1; d < fields.Length; d++)
                        {
                            if (fields[d].Name != "_fieldname")
                            {
                                FieldInfo fi1 = typeof(AppState.Criteria._Bool).GetField(fields[d].Name);
                                builder.UpdateSetting(mymin.title + "_" + fields[d].Name, typeof(bool), fi1.GetValue(mymin.settings).ToString());
                            }
                        }

                        break;
                    }
            }
        }

        // Execute writes the file, and only then is the button disabled, so an exception above
        // leaves it enabled.
        builder.Execute();
        DisableSaveButton();
    }

    /// <summary>
    /// Fills the menu with one item for each .txt file in this kind's profile folder and opens it
    /// under the button. The item text is the value of a looked-up key read from each file, not the
    /// file name, and LoadTemplate later builds a path from that text. A missing folder makes
    /// Directory.GetFiles throw.
    /// </summary>
    private void recentFilesButton_Click(object sender, EventArgs e)
    {
        recentFilesMenu.Items.Clear();
        string[] files = Directory.GetFiles(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\UFM\Profile\" + KindFolder + @"\", "*.txt");

        for (int i = 0; i < files.Length; i++)
        {
            ToolStripMenuItem item = new ToolStripMenuItem();
            item.Text = (string)ScriptBuilder.FindValue(files[i], StringLookup.Get(-259603298));
            item.Click += new EventHandler(recentFileItem_Click);
            recentFilesMenu.Items.Add(item);
        }

        // The menu opens 20 pixels below the top-left corner of the button.
        recentFilesMenu.Show(recentFilesButton, 0, 20);
    }

    /// <summary>
    /// Loads the chosen profile and then records its name as the last one used for this kind in
    /// ultrafm.ini.
    /// </summary>
    private void recentFileItem_Click(object sender, EventArgs e)
    {
        ToolStripMenuItem item = sender as ToolStripMenuItem;
        LoadTemplate(item.Text);
        SaveEntryPath(item.Text);
    }

    /// <summary>
    /// Resets every entry to black text in a regular-weight font.
    /// </summary>
    private void TemplateEditor_Load(object sender, EventArgs e)
    {
        for (int i = 0; i < entryListView.Items.Count; i++)
        {
            entryListView.Items[i].ForeColor = Color.Black;
            entryListView.Items[i].Font = new Font(entryListView.Items[i].Font, FontStyle.Regular);
        }
    }

    /// <summary>
    /// Applies the same reset as TemplateEditor_Load after the form is first shown, covering
    /// entries added after Load.
    /// </summary>
    private void TemplateEditor_Shown(object sender, EventArgs e)
    {
        for (int i = 0; i < entryListView.Items.Count; i++)
        {
            entryListView.Items[i].ForeColor = Color.Black;
            entryListView.Items[i].Font = new Font(entryListView.Items[i].Font, FontStyle.Regular);
        }
    }

    /// <summary>
    /// When the folder exists, entryNames is rebuilt from the list box, outputFolder is set, the
    /// profile is saved, and setting DialogResult closes a modal dialog. Otherwise the user is
    /// asked whether to create the folder. Yes creates it and runs the same steps, a creation error
    /// shows a message and keeps the dialog open, and No just keeps the dialog open.
    /// </summary>
    private void okButton_Click(object sender, EventArgs e)
    {
        if (Directory.Exists(folderTextBox.Text))
        {
            saveButton.Enabled = true;
            entryNames.Clear();
            for (int i = 0; i < entryListBox.Items.Count; i++)
            {
                entryNames.Add(entryListBox.Items[i].ToString());
            }
            outputFolder = folderTextBox.Text;
            EnableSaveButton();
            DialogResult = DialogResult.OK;
            return;
        }

        if (MessageBox.Show(StringLookup.Get(-259616226), StringLookup.Get(-259616344), MessageBoxButtons.YesNo) == DialogResult.Yes)
        {
            try
            {
                Directory.CreateDirectory(folderTextBox.Text);
                saveButton.Enabled = true;
                entryNames.Clear();
                for (int i = 0; i < entryListBox.Items.Count; i++)
                {
                    entryNames.Add(entryListBox.Items[i].ToString());
                }
                outputFolder = folderTextBox.Text;
                EnableSaveButton();
                DialogResult = DialogResult.OK;
            }
            catch (Exception)
            {
                MessageBox.Show(StringLookup.Get(-259616377), StringLookup.Get(-259616273));
            }
        }
    }

    /// <summary>
    /// Writes path over one line of ultrafm.ini in the roaming UFM folder. The line index is chosen
    /// by kind: get01 uses 0, get02 uses 1, get04 uses 2 and get03 uses 3, and any other kind falls
    /// back to 0. The file must exist and have at least index + 1 lines, otherwise ReadAllLines or
    /// the assignment throws.
    /// </summary>
    public void SaveEntryPath(string path)
    {

        int dtelementKind = 0;


        if (kind == "get01")
        {
            dtelementKind = 0;
        }
        if (kind == "get04")
        {
            dtelementKind = 2;
        }
        if (kind == "get02")
        {
            dtelementKind = 1;
        }
        if (kind == "get03")
        {
            dtelementKind = 3;
        }

        string[] myArray = System.IO.File.ReadAllLines(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\UFM\ultrafm.ini");
        myArray[dtelementKind] = path;
        System.IO.File.WriteAllLines(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\UFM\ultrafm.ini", myArray);
    }

    /// <summary>
    /// Adds the selected field name as an entry and saves the profile; the same name may be added
    /// more than once.
    /// </summary>
    private void addEntryButton_Click(object sender, EventArgs e)
    {
        if (entryComboBox.SelectedIndex == -1)
        {
            MessageBox.Show("Please select an item to add");
            return;
        }
        selectedEntryIndex = 0;

        // If AddEntry throws, for example on a missing folder.png, nothing is added, nothing is
        // saved and the combo keeps its selection.
        try
        {
            this.AddEntry(entryComboBox.SelectedItem.ToString());
            EnableSaveButton();
            entryComboBox.SelectedIndex = -1;

        }
        catch (Exception)
        {
        }


    }


    /// <summary>
    /// Swaps the selected entry with the next one and moves the selection with it: in
    /// ["A","B","C"], with A selected, the list becomes ["B","A","C"] and index 1 is selected. The
    /// view is then rebuilt and the profile saved. On the last entry, reading index + 1 throws
    /// before anything changes, and the catch leaves the list as it was.
    /// </summary>
    private void moveDownButton_Click(object sender, EventArgs e)
    {
        if (entryListBox.SelectedItems.Count == 1)
        {
            try
            {
                var swap = entryListBox.SelectedItem;
                entryListBox.Items[entryListBox.SelectedIndex] = entryListBox.Items[entryListBox.SelectedIndex + 1];
                entryListBox.Items[entryListBox.SelectedIndex + 1] = swap;
                entryListBox.SelectedIndex += 1;
                RefreshEntryView();
                EnableSaveButton();
            }
            catch (Exception)
            {

            }
        }
    }

    /// <summary>
    /// Mirror of moveDownButton_Click: swaps the selected entry with the one above. At index 0,
    /// reading index -1 throws before any change, and the catch leaves the list as it was. When
    /// exactly one entry is not selected, a message is shown instead.
    /// </summary>
    private void moveUpButton_Click(object sender, EventArgs e)
    {
        if (entryListBox.SelectedItems.Count == 1)
        {

            try
            {
                var swap = entryListBox.SelectedItem;
                entryListBox.Items[entryListBox.SelectedIndex] = entryListBox.Items[entryListBox.SelectedIndex - 1];
                entryListBox.Items[entryListBox.SelectedIndex - 1] = swap;
                entryListBox.SelectedIndex -= 1;
                RefreshEntryView();
                EnableSaveButton();

            }
            catch (Exception)
            {

            }
        }
        else
        {
            MessageBox.Show("Please select an item to use this function");
        }
    }

    /// <summary>
    /// Starts a new profile through CreateTemplate.
    /// </summary>
    private void openTemplateButton_Click(object sender, EventArgs e)
    {
        CreateTemplate();
    }

    /// <summary>
    /// Clears the editor and asks for a new profile name, then uses folder as the output folder.
    /// Nothing is saved here. Only an Abort result from PromptText stops it; any other result,
    /// including closing the prompt window, goes on with the typed text.
    /// </summary>
    public void StartNewTemplate(string folder)
    {
        entryListBox.Items.Clear();
        fieldTabs.TabPages.Clear();
        nameTextBox.Text = string.Empty;
        descriptionTextBox.Text = string.Empty;

        string saved_temp = string.Empty;

        if (PromptText(string.Empty, "WHAT IS THE NAME?", ref saved_temp) == DialogResult.Abort)
        {
            return;
        }

        nameTextBox.Text = saved_temp;
        folderTextBox.Text = folder;



        // The lists and field state are cleared again after the prompt, so the new profile starts
        // with no entries or field tabs.
        entryListBox.Items.Clear();
        fieldTabs.TabPages.Clear();
        entryListView.Items.Clear();
        addedFields.Clear();
        fieldNames = string.Empty;
    }

    /// <summary>
    /// Asks for a name, then for a folder through FolderPickerForm, and resets entries and field
    /// tabs whether or not a folder was picked. The profile is saved only when the name and
    /// picker.SelectedFolder are both non-empty, and SelectedFolder is checked whatever the picker
    /// dialog returned.
    /// </summary>
    public void CreateTemplate()
    {
        string _new_scheme = string.Empty;

        // Cancel in the prompt returns Abort and leaves the current profile untouched.
        if (PromptText(string.Empty, "WHAT IS THE NAME?", ref _new_scheme) == DialogResult.Abort)
        {
            return;
        }

        nameTextBox.Text = _new_scheme;
        FolderPickerForm picker = new FolderPickerForm(StringLookup.Get(-259616442), string.Empty);
        if (picker.ShowDialog() == DialogResult.OK)
        {
            entryListBox.Items.Clear();
            fieldTabs.TabPages.Clear();
            descriptionTextBox.Text = string.Empty;
            folderTextBox.Text = picker.SelectedFolder;
        }

        entryListBox.Items.Clear();
        fieldTabs.TabPages.Clear();
        entryListView.Items.Clear();
        addedFields.Clear();
        fieldNames = string.Empty;

        if (picker.SelectedFolder != string.Empty && _new_scheme != string.Empty)
        {
            EnableSaveButton();
        }
        picker.Dispose();
    }

    /// <summary>
    /// Shows a small modal dialog with a label, a text box, OK (result OK) and Cancel (result
    /// Abort), and returns the result. The value argument is overwritten with the box's text
    /// whatever the result, so callers must check the result first.
    /// </summary>
    public static DialogResult PromptText(string title, string promptText, ref string value)
    {
        Form form = new Form();
        Label label = new Label();
        TextBox textBox = new TextBox();
        Button buttonOk = new Button();
        Button buttonCancel = new Button();

        form.Text = title;
        label.Text = promptText;
        textBox.Text = value;
        form.TopLevel = true;

        buttonOk.Text = "OK";
        buttonCancel.Text = "Cancel";
        buttonOk.DialogResult = DialogResult.OK;
        buttonCancel.DialogResult = DialogResult.Abort;

        label.SetBounds(9, 20, 372, 13);
        textBox.SetBounds(12, 36, 372, 20);
        buttonOk.SetBounds(228, 72, 75, 23);
        buttonCancel.SetBounds(309, 72, 75, 23);

        label.AutoSize = true;
        textBox.Anchor |= AnchorStyles.Right;
        buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        form.ClientSize = new Size(396, 107);
        form.Controls.AddRange(new Control[] { label, textBox, buttonOk, buttonCancel });
        // The width is the larger of 300 and the label's right edge plus 10: a label ending at x =
        // 380 gives 390, and a short label gives 300.
        form.ClientSize = new Size(Math.Max(300, label.Right + 10), form.ClientSize.Height);
        form.FormBorderStyle = FormBorderStyle.FixedDialog;
        form.StartPosition = FormStartPosition.CenterScreen;
        form.MinimizeBox = false;
        form.MaximizeBox = false;
        form.AcceptButton = buttonOk;
        form.CancelButton = buttonCancel;

        // Enter and Escape trigger OK and Cancel through AcceptButton and CancelButton, and
        // closing the window returns Cancel.
        DialogResult dialogResult = form.ShowDialog();
        value = textBox.Text;
        form.Dispose();


        return dialogResult;
    }

    /// <summary>
    /// The save button is enabled only when both the name and the folder are non-empty; the same
    /// rule is applied in folderTextBox_TextChanged.
    /// </summary>
    private void nameTextBox_TextChanged(object sender, EventArgs e)
    {
        if (nameTextBox.Text == string.Empty || folderTextBox.Text == string.Empty)
        {
            saveButton.Enabled = false;
            return;
        }

        saveButton.Enabled = true;
    }

    #region Erase

    /// <summary>
    /// The move and remove buttons start hidden and are shown once any entry is selected; nothing
    /// here hides them again.
    /// </summary>
    private void entryListBox_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (entryListBox.SelectedItems.Count > 0)
        {
            moveDownButton.Visible = true;
            moveUpButton.Visible = true;
            removeFieldButton.Visible = true;
        }
    }

    /// <summary>
    /// Removes the selected entries, not field tabs, from entryListBox. It goes backwards because
    /// each removal shrinks the live SelectedItems collection. The view is rebuilt and the profile
    /// saved after each removal, and the three buttons are then disabled until the next selection
    /// in the view.
    /// </summary>
    private void removeFieldButton_Click(object sender, EventArgs e)
    {
        try
        {
            ListBox.SelectedObjectCollection da = entryListBox.SelectedItems;
            for (int dd = da.Count - 1; dd >= 0; dd--)
            {
                entryListBox.Items.Remove(da[dd]);
                RefreshEntryView();
                EnableSaveButton();
            }

            removeFieldButton.Enabled = false;
            moveUpButton.Enabled = false;
            moveDownButton.Enabled = false;

        }
        catch (Exception)
        {

        }
    }

    #endregion

    /// <summary>
    /// Lets the user pick the output folder and starts in the current one if it exists. On OK it
    /// sets the folder text and outputFolder and saves the profile.
    /// </summary>
    private void browseButton_Click(object sender, EventArgs e)
    {
        FolderBrowserDialog folder = new FolderBrowserDialog();
        if (folderTextBox.Text != string.Empty && Directory.Exists(folderTextBox.Text))
        {
            folder.SelectedPath = folderTextBox.Text;
        }

        if (folder.ShowDialog() == DialogResult.OK)
        {
            folderTextBox.Text = folder.SelectedPath;

            if (folderTextBox.Text.EndsWith(@"\"))
            {

                if (folderTextBox.Text.Length > 3)
                    folderTextBox.Text.Remove(folderTextBox.Text.Length - 1, 1);
            }

            outputFolder = folderTextBox.Text;
            EnableSaveButton();
        }
    }

    /// <summary>
    /// Removes the selected field tab and its name from fieldNames and addedFields, then saves.
    /// With fieldNames "Artist,Year," and value "Year", the prefixed string ",Artist,Year," has
    /// ",Year," at index 7, and removing 5 characters from index 7 leaves "Artist,". For "Artist"
    /// the match is at 0 and the result is "Year,".
    /// </summary>
    private void removeTabButton_Click(object sender, EventArgs e)
    {
        if (fieldTabs.SelectedTab != null)
        {
            string value = fieldTabs.SelectedTab.Tag.ToString();
            fieldTabs.TabPages.RemoveAt(fieldTabs.SelectedIndex);
            fieldNames = fieldNames.Remove(("," + fieldNames).IndexOf("," + value + ","), value.Length + 1);
            addedFields.Remove(value);
            EnableSaveButton();
        }

    }

    /// <summary>
    /// An empty name or folder disables saving. A folder that exists enables saving and updates
    /// outputFolder. A non-empty folder that does not exist leaves both the button and outputFolder
    /// as they were.
    /// </summary>
    private void folderTextBox_TextChanged(object sender, EventArgs e)
    {
        if (nameTextBox.Text == string.Empty || folderTextBox.Text == string.Empty)
        {
            saveButton.Enabled = false;
            return;
        }

        if (Directory.Exists(folderTextBox.Text))
        {
            saveButton.Enabled = true;
            outputFolder = folderTextBox.Text;
        }
    }

    private void fieldComboBox_Format(object sender, ListControlConvertEventArgs e)
    {

    }

    /// <summary>
    /// Keeps the hidden list box selection in step with the view, using the same index because both
    /// lists are built in the same order. This selection drives the move and remove handlers and
    /// makes their buttons visible through entryListBox_SelectedIndexChanged. Clearing the view
    /// selection disables those buttons.
    /// </summary>
    private void entryListView_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (entryListView.SelectedItems.Count > 0)
        {
            removeFieldButton.Enabled = true;
            moveUpButton.Enabled = true;
            moveDownButton.Enabled = true;

            try
            {
                selectedEntryIndex = entryListView.Items.IndexOf(entryListView.SelectedItems[0]);
                entryListBox.SelectedIndex = selectedEntryIndex;
            }
            catch (Exception)
            {
                entryListBox.SelectedIndex = -1;
            }
        }
        else
        {
            removeFieldButton.Enabled = false;
            moveUpButton.Enabled = false;
            moveDownButton.Enabled = false;
        }
    }

    private void dropLabel_Click(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Uses the first dropped file as a sample. It requires the output folder to exist, builds the
    /// kind's file object and tests it with the main form's store for that kind. It then asks the
    /// main form for a target path under the folder, built from the current entries, creates the
    /// directory, copies the file, reports the path and opens Explorer with the file selected. Any
    /// exception along the way is swallowed.
    /// </summary>
    private void ImportSample(string[] _files)
    {
        string targetPath = string.Empty;


        if (Directory.Exists(folderTextBox.Text) == false)
        {
            MessageBox.Show("The folder where your files are in doesn't exist");
            return;
        }

        // The entries are copied into an array, in the current list order, for BuildTargetPath.
        List<string> entries = new List<string>();

        for (int item = 0; item < entryListBox.Items.Count; item++)
        {
            entries.Add(entryListBox.Items[item].ToString());
        }

        try
        {
            if (kind == "get04")
            {
                FileOrg.ImageFile sample = new FileOrg.ImageFile(_files[0]);

                // This check uses the main form's store for the kind, not this dialog's
                // ValidateFields.
                if (Program.mainForm.ImageStore.ValidateFields(sample) == false)
                {
                    MessageBox.Show("Sample contains correct data pattern for previewing " + GetKindName() + "s");
                    return;
                }

                // With no entries targetPath stays empty, the directory and copy steps below throw
                // into the empty catch, and nothing is copied.
                if (entries.Count > 0)
                {
                    string[] _folder = new string[entries.Count];
                    entries.CopyTo(_folder);
                    targetPath = Program.mainForm.BuildTargetPath(folderTextBox.Text + @"\", sample, _folder);
                }

            }
            if (kind == "get01")
            {
                MusicFile sample = new MusicFile(_files[0]);

                if (Program.mainForm.MusicStore.ValidateFields(sample) == false)
                {
                    MessageBox.Show("Sample contains correct data pattern for previewing " + GetKindName() + "s");
                    return;
                }

                if (entries.Count > 0)
                {
                    string[] _folder = new string[entries.Count];
                    entries.CopyTo(_folder);
                    targetPath = Program.mainForm.BuildTargetPath(folderTextBox.Text + @"\", sample, _folder);
                }
            }
            if (kind == "get02")
            {
                VideoFile sample = new VideoFile(_files[0]);

                if (Program.mainForm.VideoStore.ValidateFields(sample) == false)
                {
                    MessageBox.Show("Sample contains correct data pattern for previewing " + GetKindName() + "s");
                    return;
                }

                if (entries.Count > 0)
                {
                    string[] _folder = new string[entries.Count];
                    entries.CopyTo(_folder);
                    targetPath = Program.mainForm.BuildTargetPath(folderTextBox.Text + @"\", sample, _folder);
                }
            }
            if (kind == "get03")
            {
                FileTagLoader sample = new FileTagLoader(_files[0]);

                if (Program.mainForm.Layouts.ValidateFields(sample) == false)
                {
                    MessageBox.Show("Sample contains correct data pattern for previewing " + GetKindName() + "s");
                    return;
                }

                if (entries.Count > 0)
                {
                    string[] _folder = new string[entries.Count];
                    entries.CopyTo(_folder);
                    targetPath = Program.mainForm.BuildTargetPath(folderTextBox.Text + @"\", sample, _folder);
                }
            }

            if (Directory.Exists(Path.GetDirectoryName(targetPath)) == false)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(targetPath));
            }

            // Copy does not overwrite, so an existing target file throws into the empty catch
            // after the directory has been created.
            File.Copy(_files[0], targetPath);

            MessageBox.Show("Succesfully added " + targetPath + ". Leh's take look of it!");

            // The /select switch makes Explorer open the folder with the copied file highlighted.
            Process.Start("explorer.exe", @"/e, /select, " + "\"" + targetPath + "\"");
        }
        catch (Exception)
        {
        }

    }

    /// <summary>
    /// Hands the dropped file list to ImportSample, and errors in reading the drop data are
    /// ignored.
    /// </summary>
    private void dropLabel_DragDrop(object sender, DragEventArgs e)
    {
        try
        {
            string[] _files = (string[])e.Data.GetData(DataFormats.FileDrop);
            ImportSample(_files);
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Only file drops get a drop effect; any other data keeps the default effect, so the drop is
    /// refused.
    /// </summary>
    private void dropLabel_DragEnter(object sender, DragEventArgs e)
    {
        if (e.Data.GetDataPresent(DataFormats.FileDrop, false) == true)
        {
            e.Effect = DragDropEffects.All;
        }
    }

    /// <summary>
    /// Same check as dropLabel_DragEnter, so the panel around the label also accepts file drops.
    /// </summary>
    private void dropPanel_DragEnter(object sender, DragEventArgs e)
    {
        if (e.Data.GetDataPresent(DataFormats.FileDrop, false) == true)
        {
            e.Effect = DragDropEffects.All;
        }
    }

    /// <summary>
    /// Same handling as dropLabel_DragDrop, for drops on the panel.
    /// </summary>
    private void dropPanel_DragDrop(object sender, DragEventArgs e)
    {
        try
        {
            string[] _files = (string[])e.Data.GetData(DataFormats.FileDrop);
            ImportSample(_files);
        }
        catch (Exception)
        {
        }
    }

    private void descriptionTextBox_TextChanged(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Delete removes the entry selected in the hidden list box, which follows the view's
    /// selection. The view is then rebuilt, the profile saved and the move and remove buttons
    /// disabled.
    /// </summary>
    private void entryListView_KeyUp(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Delete)
        {
            entryListBox.Items.Remove(entryListBox.SelectedItem);
            RefreshEntryView();
            EnableSaveButton();
            removeFieldButton.Enabled = false;
            moveUpButton.Enabled = false;
            moveDownButton.Enabled = false;
        }
    }

    /// <summary>
    /// Deletes the profile that is currently named in the box, after a Yes/No confirmation, and
    /// then loads the profile with a looked-up name. That name is refused at the start with a
    /// message, so it cannot be deleted. Errors from that load are ignored.
    /// </summary>
    private void openFileButton_Click(object sender, EventArgs e)
    {
        if (nameTextBox.Text == StringLookup.Get(-259594144))
        {
            MessageBox.Show(StringLookup.Get(-259616690));
            return;
        }

        if (MessageBox.Show("Delete " + nameTextBox.Text + "? This action is permanent and can't be undone!", string.Empty, MessageBoxButtons.YesNo) == DialogResult.Yes)
        {
            Directory.GetFiles(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\UFM\Profile\" + KindFolder + @"\", "*.txt");

            if (nameTextBox.Text != StringLookup.Get(-259594144))
            {
                string[] file_ = new string[6];
                file_[0] = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                file_[1] = @"\UFM\Profile\";
                file_[2] = KindFolder;
                file_[3] = @"\";
                file_[4] = nameTextBox.Text;
                file_[5] = ".txt";
                File.Delete(string.Concat(file_));
            }

            try
            {
                LoadTemplate(StringLookup.Get(-259594144));
            }
            catch (Exception)
            {
            }
        }
    }

    #endregion

    /// <summary>
    /// The container in components holds recentFilesMenu, so disposing it also disposes that menu.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Creates and places the controls; their Name and most Text values come from StringLookup.
    /// nameTextBox and folderTextBox are read-only, so only code changes them. entryListBox is
    /// created hidden and used only as the ordered entry list, and the move and remove buttons
    /// start hidden.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.addSelectedFieldButton = new DevExpress.XtraEditors.SimpleButton();
        this.fieldTabs = new System.Windows.Forms.TabControl();
        this.saveButton = new DevExpress.XtraEditors.SimpleButton();
        this.nameTextBox = new System.Windows.Forms.TextBox();
        this.recentFilesButton = new DevExpress.XtraEditors.SimpleButton();
        this.recentFilesMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.okButton = new DevExpress.XtraEditors.SimpleButton();
        this.dropGroupBox = new System.Windows.Forms.GroupBox();
        this.dropLabel = new DevExpress.XtraEditors.LabelControl();
        this.dropHintLabel = new DevExpress.XtraEditors.LabelControl();
        this.dropPanel = new System.Windows.Forms.Panel();
        this.removeFieldButton = new DevExpress.XtraEditors.SimpleButton();
        this.moveDownButton = new DevExpress.XtraEditors.SimpleButton();
        this.moveUpButton = new DevExpress.XtraEditors.SimpleButton();
        this.entryListBox = new System.Windows.Forms.ListBox();
        this.addEntryButton = new DevExpress.XtraEditors.SimpleButton();
        this.entryComboBox = new System.Windows.Forms.ComboBox();
        this.nameLabel = new DevExpress.XtraEditors.LabelControl();
        this.entryLabel = new DevExpress.XtraEditors.LabelControl();
        this.pathLabel = new DevExpress.XtraEditors.LabelControl();
        this.descriptionTextBox = new System.Windows.Forms.TextBox();
        this.openTemplateButton = new DevExpress.XtraEditors.SimpleButton();
        this.folderTextBox = new System.Windows.Forms.TextBox();
        this.browseButton = new DevExpress.XtraEditors.SimpleButton();
        this.removeTabButton = new DevExpress.XtraEditors.SimpleButton();
        this.pathGroupBox = new System.Windows.Forms.GroupBox();
        this.folderHintLabel = new DevExpress.XtraEditors.LabelControl();
        this.dataHintLabel = new DevExpress.XtraEditors.LabelControl();
        this.templateHintLabel = new DevExpress.XtraEditors.LabelControl();
        this.folderCaptionLabel = new DevExpress.XtraEditors.LabelControl();
        this.tabHintLabel = new DevExpress.XtraEditors.LabelControl();
        this.pageTabs = new System.Windows.Forms.TabControl();
        this.listPage = new System.Windows.Forms.TabPage();
        this.entryListView = new System.Windows.Forms.ListView();
        this.listHintLabel = new DevExpress.XtraEditors.LabelControl();
        this.listNoteLabel = new DevExpress.XtraEditors.LabelControl();
        this.listTitleLabel = new DevExpress.XtraEditors.LabelControl();
        this.listCaptionLabel = new DevExpress.XtraEditors.LabelControl();
        this.fieldPage = new System.Windows.Forms.TabPage();
        this.fieldHintLabel = new DevExpress.XtraEditors.LabelControl();
        this.fieldNameLabel = new DevExpress.XtraEditors.LabelControl();
        this.fieldTitleLabel = new DevExpress.XtraEditors.LabelControl();
        this.fieldComboBox = new System.Windows.Forms.ComboBox();
        this.saveHintLabel = new DevExpress.XtraEditors.LabelControl();
        this.templateNoteLabel = new DevExpress.XtraEditors.LabelControl();
        this.nameCaptionLabel = new DevExpress.XtraEditors.LabelControl();
        this.openFileButton = new DevExpress.XtraEditors.SimpleButton();
        this.dropGroupBox.SuspendLayout();
        this.pathGroupBox.SuspendLayout();
        this.pageTabs.SuspendLayout();
        this.listPage.SuspendLayout();
        this.fieldPage.SuspendLayout();
        this.SuspendLayout();
        // 
        // addSelectedFieldButton
        // 
        this.addSelectedFieldButton.Enabled = false;
        this.addSelectedFieldButton.Location = new System.Drawing.Point(377, 109);
        this.addSelectedFieldButton.Name = StringLookup.Get(-259602582);
        this.addSelectedFieldButton.Size = new System.Drawing.Size(120, 21);
        this.addSelectedFieldButton.TabIndex = 0;
        this.addSelectedFieldButton.Text = StringLookup.Get(-259612691);
        this.addSelectedFieldButton.Click += new System.EventHandler(this.addSelectedFieldButton_Click);
        // 
        // fieldTabs
        // 
        this.fieldTabs.Location = new System.Drawing.Point(28, 138);
        this.fieldTabs.Name = StringLookup.Get(-259597903);
        this.fieldTabs.SelectedIndex = 0;
        this.fieldTabs.Size = new System.Drawing.Size(471, 146);
        this.fieldTabs.TabIndex = 1;
        // 
        // saveButton
        // 
        this.saveButton.Location = new System.Drawing.Point(909, 405);
        this.saveButton.Name = StringLookup.Get(-259602612);
        this.saveButton.Size = new System.Drawing.Size(85, 27);
        this.saveButton.TabIndex = 2;
        this.saveButton.Text = StringLookup.Get(-259612736);
        this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
        // 
        // nameTextBox
        // 
        this.nameTextBox.Location = new System.Drawing.Point(164, 83);
        this.nameTextBox.Name = StringLookup.Get(-259602787);
        this.nameTextBox.ReadOnly = true;
        this.nameTextBox.Size = new System.Drawing.Size(287, 21);
        this.nameTextBox.TabIndex = 3;
        this.nameTextBox.Text = StringLookup.Get(-259612723);
        this.nameTextBox.TextChanged += new System.EventHandler(this.nameTextBox_TextChanged);
        // 
        // recentFilesButton
        // 
        this.recentFilesButton.Appearance.Font = new System.Drawing.Font(StringLookup.Get(-259594328), 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.recentFilesButton.Appearance.Options.UseFont = true;
        this.recentFilesButton.Location = new System.Drawing.Point(570, 18);
        this.recentFilesButton.Name = StringLookup.Get(-259594306);
        this.recentFilesButton.Size = new System.Drawing.Size(217, 62);
        this.recentFilesButton.TabIndex = 18;
        this.recentFilesButton.Text = StringLookup.Get(-259612870);
        this.recentFilesButton.Click += new System.EventHandler(this.recentFilesButton_Click);
        // 
        // recentFilesMenu
        // 
        this.recentFilesMenu.Margin = new System.Windows.Forms.Padding(200);
        this.recentFilesMenu.Name = StringLookup.Get(-259597932);
        this.recentFilesMenu.Size = new System.Drawing.Size(61, 4);
        // 
        // okButton
        // 
        this.okButton.Appearance.Font = new System.Drawing.Font(StringLookup.Get(-259594328), 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.okButton.Appearance.Options.UseFont = true;
        this.okButton.Location = new System.Drawing.Point(572, 514);
        this.okButton.Name = StringLookup.Get(-259594937);
        this.okButton.Size = new System.Drawing.Size(215, 54);
        this.okButton.TabIndex = 19;
        this.okButton.Text = "OK";
        this.okButton.Click += new System.EventHandler(this.okButton_Click);
        // 
        // dropGroupBox
        // 
        this.dropGroupBox.Controls.Add(this.dropLabel);
        this.dropGroupBox.Controls.Add(this.dropHintLabel);
        this.dropGroupBox.Controls.Add(this.dropPanel);
        this.dropGroupBox.Location = new System.Drawing.Point(572, 258);
        this.dropGroupBox.Name = StringLookup.Get(-259595010);
        this.dropGroupBox.Size = new System.Drawing.Size(221, 194);
        this.dropGroupBox.TabIndex = 20;
        this.dropGroupBox.TabStop = false;
        this.dropGroupBox.Text = StringLookup.Get(-259612881);
        // 
        // dropLabel
        // 
        this.dropLabel.AllowDrop = true;
        this.dropLabel.Appearance.Font = new System.Drawing.Font(StringLookup.Get(-259594328), 40F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.dropLabel.Appearance.ForeColor = System.Drawing.Color.Gray;
        this.dropLabel.Appearance.Options.UseFont = true;
        this.dropLabel.Appearance.Options.UseForeColor = true;
        this.dropLabel.Location = new System.Drawing.Point(35, 56);
        this.dropLabel.Name = StringLookup.Get(-259592381);
        this.dropLabel.Size = new System.Drawing.Size(118, 61);
        this.dropLabel.TabIndex = 1;
        this.dropLabel.Text = StringLookup.Get(-259612927);
        this.dropLabel.Click += new System.EventHandler(this.dropLabel_Click);
        this.dropLabel.DragDrop += new System.Windows.Forms.DragEventHandler(this.dropLabel_DragDrop);
        this.dropLabel.DragEnter += new System.Windows.Forms.DragEventHandler(this.dropLabel_DragEnter);
        // 
        // dropHintLabel
        // 
        this.dropHintLabel.AllowDrop = true;
        this.dropHintLabel.Appearance.ForeColor = System.Drawing.Color.Gray;
        this.dropHintLabel.Appearance.Options.UseForeColor = true;
        this.dropHintLabel.Appearance.Options.UseTextOptions = true;
        this.dropHintLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.dropHintLabel.Location = new System.Drawing.Point(25, 122);
        this.dropHintLabel.Name = StringLookup.Get(-259595396);
        this.dropHintLabel.Size = new System.Drawing.Size(169, 13);
        this.dropHintLabel.TabIndex = 0;
        this.dropHintLabel.Text = StringLookup.Get(-259612914);
        // 
        // dropPanel
        // 
        this.dropPanel.AllowDrop = true;
        this.dropPanel.Location = new System.Drawing.Point(4, 19);
        this.dropPanel.Name = StringLookup.Get(-259595314);
        this.dropPanel.Size = new System.Drawing.Size(215, 169);
        this.dropPanel.TabIndex = 2;
        this.dropPanel.DragDrop += new System.Windows.Forms.DragEventHandler(this.dropPanel_DragDrop);
        this.dropPanel.DragEnter += new System.Windows.Forms.DragEventHandler(this.dropPanel_DragEnter);
        // 
        // removeFieldButton
        // 
        this.removeFieldButton.Location = new System.Drawing.Point(129, 154);
        this.removeFieldButton.Name = StringLookup.Get(-259595495);
        this.removeFieldButton.Size = new System.Drawing.Size(109, 23);
        this.removeFieldButton.TabIndex = 8;
        this.removeFieldButton.Text = StringLookup.Get(-259620614);
        this.removeFieldButton.Visible = false;
        this.removeFieldButton.Click += new System.EventHandler(this.removeFieldButton_Click);
        // 
        // moveDownButton
        // 
        this.moveDownButton.Location = new System.Drawing.Point(127, 244);
        this.moveDownButton.Name = StringLookup.Get(-259595120);
        this.moveDownButton.Size = new System.Drawing.Size(111, 23);
        this.moveDownButton.TabIndex = 7;
        this.moveDownButton.Text = StringLookup.Get(-259612840);
        this.moveDownButton.Visible = false;
        this.moveDownButton.Click += new System.EventHandler(this.moveDownButton_Click);
        // 
        // moveUpButton
        // 
        this.moveUpButton.Location = new System.Drawing.Point(128, 215);
        this.moveUpButton.Name = StringLookup.Get(-259594444);
        this.moveUpButton.Size = new System.Drawing.Size(111, 23);
        this.moveUpButton.TabIndex = 6;
        this.moveUpButton.Text = StringLookup.Get(-259612851);
        this.moveUpButton.Visible = false;
        this.moveUpButton.Click += new System.EventHandler(this.moveUpButton_Click);
        // 
        // entryListBox
        // 
        this.entryListBox.FormattingEnabled = true;
        this.entryListBox.Location = new System.Drawing.Point(911, 258);
        this.entryListBox.Name = StringLookup.Get(-259618276);
        this.entryListBox.Size = new System.Drawing.Size(114, 121);
        this.entryListBox.TabIndex = 5;
        this.entryListBox.Visible = false;
        this.entryListBox.SelectedIndexChanged += new System.EventHandler(this.entryListBox_SelectedIndexChanged);
        // 
        // addEntryButton
        // 
        this.addEntryButton.Enabled = false;
        this.addEntryButton.Location = new System.Drawing.Point(253, 116);
        this.addEntryButton.Name = StringLookup.Get(-259594484);
        this.addEntryButton.Size = new System.Drawing.Size(63, 21);
        this.addEntryButton.TabIndex = 3;
        this.addEntryButton.Text = StringLookup.Get(-259592130);
        this.addEntryButton.Click += new System.EventHandler(this.addEntryButton_Click);
        // 
        // entryComboBox
        // 
        this.entryComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.entryComboBox.FormattingEnabled = true;
        this.entryComboBox.Location = new System.Drawing.Point(128, 116);
        this.entryComboBox.Name = StringLookup.Get(-259593548);
        this.entryComboBox.Size = new System.Drawing.Size(114, 21);
        this.entryComboBox.TabIndex = 2;
        this.entryComboBox.SelectedIndexChanged += new System.EventHandler(this.entryComboBox_SelectedIndexChanged);
        // 
        // nameLabel
        // 
        this.nameLabel.Location = new System.Drawing.Point(17, 83);
        this.nameLabel.Name = StringLookup.Get(-259602505);
        this.nameLabel.Size = new System.Drawing.Size(60, 13);
        this.nameLabel.TabIndex = 21;
        this.nameLabel.Text = StringLookup.Get(-259613020);
        // 
        // entryLabel
        // 
        this.entryLabel.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
        this.entryLabel.Appearance.Options.UseForeColor = true;
        this.entryLabel.Location = new System.Drawing.Point(28, 112);
        this.entryLabel.Name = StringLookup.Get(-259602640);
        this.entryLabel.Size = new System.Drawing.Size(63, 13);
        this.entryLabel.TabIndex = 22;
        this.entryLabel.Text = StringLookup.Get(-259613031);
        // 
        // pathLabel
        // 
        this.pathLabel.Location = new System.Drawing.Point(17, 138);
        this.pathLabel.Name = StringLookup.Get(-259595746);
        this.pathLabel.Size = new System.Drawing.Size(86, 13);
        this.pathLabel.TabIndex = 23;
        this.pathLabel.Text = StringLookup.Get(-259612941);
        // 
        // descriptionTextBox
        // 
        this.descriptionTextBox.Location = new System.Drawing.Point(164, 138);
        this.descriptionTextBox.Name = StringLookup.Get(-259591711);
        this.descriptionTextBox.Size = new System.Drawing.Size(287, 21);
        this.descriptionTextBox.TabIndex = 24;
        this.descriptionTextBox.TextChanged += new System.EventHandler(this.descriptionTextBox_TextChanged);
        // 
        // openTemplateButton
        // 
        this.openTemplateButton.Location = new System.Drawing.Point(572, 171);
        this.openTemplateButton.Name = StringLookup.Get(-259594993);
        this.openTemplateButton.Size = new System.Drawing.Size(85, 27);
        this.openTemplateButton.TabIndex = 25;
        this.openTemplateButton.Text = StringLookup.Get(-259612951);
        this.openTemplateButton.Click += new System.EventHandler(this.openTemplateButton_Click);
        // 
        // folderTextBox
        // 
        this.folderTextBox.Location = new System.Drawing.Point(164, 30);
        this.folderTextBox.Name = StringLookup.Get(-259620803);
        this.folderTextBox.ReadOnly = true;
        this.folderTextBox.Size = new System.Drawing.Size(287, 21);
        this.folderTextBox.TabIndex = 27;
        this.folderTextBox.TextChanged += new System.EventHandler(this.folderTextBox_TextChanged);
        // 
        // browseButton
        // 
        this.browseButton.Location = new System.Drawing.Point(457, 29);
        this.browseButton.Name = StringLookup.Get(-259595796);
        this.browseButton.Size = new System.Drawing.Size(58, 23);
        this.browseButton.TabIndex = 28;
        this.browseButton.Text = StringLookup.Get(-259594679);
        this.browseButton.Click += new System.EventHandler(this.browseButton_Click);
        // 
        // removeTabButton
        // 
        this.removeTabButton.Appearance.Font = new System.Drawing.Font(StringLookup.Get(-259594328), 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.removeTabButton.Appearance.Options.UseFont = true;
        this.removeTabButton.Location = new System.Drawing.Point(413, 258);
        this.removeTabButton.Name = StringLookup.Get(-259595805);
        this.removeTabButton.Size = new System.Drawing.Size(82, 23);
        this.removeTabButton.TabIndex = 29;
        this.removeTabButton.Text = StringLookup.Get(-259612969);
        this.removeTabButton.Click += new System.EventHandler(this.removeTabButton_Click);
        // 
        // pathGroupBox
        // 
        this.pathGroupBox.Controls.Add(this.folderHintLabel);
        this.pathGroupBox.Controls.Add(this.dataHintLabel);
        this.pathGroupBox.Controls.Add(this.templateHintLabel);
        this.pathGroupBox.Controls.Add(this.folderCaptionLabel);
        this.pathGroupBox.Controls.Add(this.folderTextBox);
        this.pathGroupBox.Controls.Add(this.browseButton);
        this.pathGroupBox.Controls.Add(this.pathLabel);
        this.pathGroupBox.Controls.Add(this.nameLabel);
        this.pathGroupBox.Controls.Add(this.descriptionTextBox);
        this.pathGroupBox.Controls.Add(this.nameTextBox);
        this.pathGroupBox.Location = new System.Drawing.Point(23, 12);
        this.pathGroupBox.Name = StringLookup.Get(-259594519);
        this.pathGroupBox.Size = new System.Drawing.Size(529, 208);
        this.pathGroupBox.TabIndex = 31;
        this.pathGroupBox.TabStop = false;
        this.pathGroupBox.Text = StringLookup.Get(-259612981);
        // 
        // folderHintLabel
        // 
        this.folderHintLabel.Appearance.Font = new System.Drawing.Font(StringLookup.Get(-259594328), 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.folderHintLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
        this.folderHintLabel.Appearance.Options.UseFont = true;
        this.folderHintLabel.Appearance.Options.UseForeColor = true;
        this.folderHintLabel.Location = new System.Drawing.Point(165, 161);
        this.folderHintLabel.Name = StringLookup.Get(-259594370);
        this.folderHintLabel.Size = new System.Drawing.Size(174, 13);
        this.folderHintLabel.TabIndex = 31;
        this.folderHintLabel.Text = StringLookup.Get(-259613149);
        // 
        // dataHintLabel
        // 
        this.dataHintLabel.Appearance.Font = new System.Drawing.Font(StringLookup.Get(-259594328), 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.dataHintLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
        this.dataHintLabel.Appearance.Options.UseFont = true;
        this.dataHintLabel.Appearance.Options.UseForeColor = true;
        this.dataHintLabel.Location = new System.Drawing.Point(163, 107);
        this.dataHintLabel.Name = StringLookup.Get(-259595071);
        this.dataHintLabel.Size = new System.Drawing.Size(244, 13);
        this.dataHintLabel.TabIndex = 30;
        this.dataHintLabel.Text = StringLookup.Get(-259613171);
        // 
        // templateHintLabel
        // 
        this.templateHintLabel.Appearance.Font = new System.Drawing.Font(StringLookup.Get(-259594328), 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.templateHintLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
        this.templateHintLabel.Appearance.Options.UseFont = true;
        this.templateHintLabel.Appearance.Options.UseForeColor = true;
        this.templateHintLabel.Location = new System.Drawing.Point(165, 55);
        this.templateHintLabel.Name = StringLookup.Get(-259595154);
        this.templateHintLabel.Size = new System.Drawing.Size(271, 13);
        this.templateHintLabel.TabIndex = 29;
        this.templateHintLabel.Text = StringLookup.Get(-259613106);
        // 
        // folderCaptionLabel
        // 
        this.folderCaptionLabel.Location = new System.Drawing.Point(17, 30);
        this.folderCaptionLabel.Name = StringLookup.Get(-259595431);
        this.folderCaptionLabel.Size = new System.Drawing.Size(67, 13);
        this.folderCaptionLabel.TabIndex = 0;
        this.folderCaptionLabel.Text = StringLookup.Get(-259613193);
        // 
        // tabHintLabel
        // 
        this.tabHintLabel.Location = new System.Drawing.Point(27, 23);
        this.tabHintLabel.Name = StringLookup.Get(-259595721);
        this.tabHintLabel.Size = new System.Drawing.Size(100, 13);
        this.tabHintLabel.TabIndex = 33;
        this.tabHintLabel.Text = StringLookup.Get(-259613205);
        // 
        // pageTabs
        // 
        this.pageTabs.AllowDrop = true;
        this.pageTabs.Controls.Add(this.listPage);
        this.pageTabs.Controls.Add(this.fieldPage);
        this.pageTabs.Location = new System.Drawing.Point(23, 238);
        this.pageTabs.Name = StringLookup.Get(-259613242);
        this.pageTabs.SelectedIndex = 0;
        this.pageTabs.Size = new System.Drawing.Size(533, 334);
        this.pageTabs.TabIndex = 33;
        // 
        // listPage
        // 
        this.listPage.Controls.Add(this.entryListView);
        this.listPage.Controls.Add(this.listHintLabel);
        this.listPage.Controls.Add(this.listNoteLabel);
        this.listPage.Controls.Add(this.listTitleLabel);
        this.listPage.Controls.Add(this.listCaptionLabel);
        this.listPage.Controls.Add(this.removeFieldButton);
        this.listPage.Controls.Add(this.moveDownButton);
        this.listPage.Controls.Add(this.entryComboBox);
        this.listPage.Controls.Add(this.moveUpButton);
        this.listPage.Controls.Add(this.addEntryButton);
        this.listPage.Location = new System.Drawing.Point(4, 22);
        this.listPage.Name = StringLookup.Get(-259594293);
        this.listPage.Padding = new System.Windows.Forms.Padding(3);
        this.listPage.Size = new System.Drawing.Size(525, 308);
        this.listPage.TabIndex = 1;
        this.listPage.Text = StringLookup.Get(-259613388);
        this.listPage.UseVisualStyleBackColor = true;
        // 
        // entryListView
        // 
        this.entryListView.Location = new System.Drawing.Point(16, 23);
        this.entryListView.MultiSelect = false;
        this.entryListView.Name = StringLookup.Get(-259599112);
        this.entryListView.Size = new System.Drawing.Size(103, 246);
        this.entryListView.TabIndex = 40;
        this.entryListView.UseCompatibleStateImageBehavior = false;
        this.entryListView.SelectedIndexChanged += new System.EventHandler(this.entryListView_SelectedIndexChanged);
        this.entryListView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.entryListView_KeyUp);
        // 
        // listHintLabel
        // 
        this.listHintLabel.Appearance.Font = new System.Drawing.Font(StringLookup.Get(-259594328), 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.listHintLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
        this.listHintLabel.Appearance.Options.UseFont = true;
        this.listHintLabel.Appearance.Options.UseForeColor = true;
        this.listHintLabel.Location = new System.Drawing.Point(126, 88);
        this.listHintLabel.Name = StringLookup.Get(-259594363);
        this.listHintLabel.Size = new System.Drawing.Size(143, 13);
        this.listHintLabel.TabIndex = 39;
        this.listHintLabel.Text = StringLookup.Get(-259613410);
        // 
        // listNoteLabel
        // 
        this.listNoteLabel.Appearance.Font = new System.Drawing.Font(StringLookup.Get(-259594328), 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.listNoteLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
        this.listNoteLabel.Appearance.Options.UseFont = true;
        this.listNoteLabel.Appearance.Options.UseForeColor = true;
        this.listNoteLabel.Location = new System.Drawing.Point(126, 60);
        this.listNoteLabel.Name = StringLookup.Get(-259595525);
        this.listNoteLabel.Size = new System.Drawing.Size(194, 13);
        this.listNoteLabel.TabIndex = 38;
        this.listNoteLabel.Text = StringLookup.Get(-259613344);
        // 
        // listTitleLabel
        // 
        this.listTitleLabel.Appearance.Font = new System.Drawing.Font(StringLookup.Get(-259594328), 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.listTitleLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
        this.listTitleLabel.Appearance.Options.UseFont = true;
        this.listTitleLabel.Appearance.Options.UseForeColor = true;
        this.listTitleLabel.Location = new System.Drawing.Point(126, 43);
        this.listTitleLabel.Name = StringLookup.Get(-259595603);
        this.listTitleLabel.Size = new System.Drawing.Size(304, 13);
        this.listTitleLabel.TabIndex = 36;
        this.listTitleLabel.Text = StringLookup.Get(-259613515);
        // 
        // listCaptionLabel
        // 
        this.listCaptionLabel.Location = new System.Drawing.Point(125, 21);
        this.listCaptionLabel.Name = StringLookup.Get(-259595699);
        this.listCaptionLabel.Size = new System.Drawing.Size(189, 13);
        this.listCaptionLabel.TabIndex = 37;
        this.listCaptionLabel.Text = StringLookup.Get(-259613470);
        // 
        // fieldPage
        // 
        this.fieldPage.Controls.Add(this.removeTabButton);
        this.fieldPage.Controls.Add(this.fieldHintLabel);
        this.fieldPage.Controls.Add(this.fieldTabs);
        this.fieldPage.Controls.Add(this.fieldNameLabel);
        this.fieldPage.Controls.Add(this.fieldTitleLabel);
        this.fieldPage.Controls.Add(this.tabHintLabel);
        this.fieldPage.Controls.Add(this.entryLabel);
        this.fieldPage.Controls.Add(this.addSelectedFieldButton);
        this.fieldPage.Controls.Add(this.fieldComboBox);
        this.fieldPage.Location = new System.Drawing.Point(4, 22);
        this.fieldPage.Name = StringLookup.Get(-259594264);
        this.fieldPage.Padding = new System.Windows.Forms.Padding(3);
        this.fieldPage.Size = new System.Drawing.Size(525, 308);
        this.fieldPage.TabIndex = 0;
        this.fieldPage.Text = StringLookup.Get(-259613491);
        this.fieldPage.UseVisualStyleBackColor = true;
        // 
        // fieldHintLabel
        // 
        this.fieldHintLabel.Appearance.Font = new System.Drawing.Font(StringLookup.Get(-259594328), 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.fieldHintLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
        this.fieldHintLabel.Appearance.Options.UseFont = true;
        this.fieldHintLabel.Appearance.Options.UseForeColor = true;
        this.fieldHintLabel.Location = new System.Drawing.Point(28, 83);
        this.fieldHintLabel.Name = StringLookup.Get(-259594279);
        this.fieldHintLabel.Size = new System.Drawing.Size(336, 13);
        this.fieldHintLabel.TabIndex = 35;
        this.fieldHintLabel.Text = StringLookup.Get(-259613656);
        // 
        // fieldNameLabel
        // 
        this.fieldNameLabel.Appearance.Font = new System.Drawing.Font(StringLookup.Get(-259594328), 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.fieldNameLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
        this.fieldNameLabel.Appearance.Options.UseFont = true;
        this.fieldNameLabel.Appearance.Options.UseForeColor = true;
        this.fieldNameLabel.Location = new System.Drawing.Point(28, 64);
        this.fieldNameLabel.Name = StringLookup.Get(-259594458);
        this.fieldNameLabel.Size = new System.Drawing.Size(227, 13);
        this.fieldNameLabel.TabIndex = 34;
        this.fieldNameLabel.Text = StringLookup.Get(-259613605);
        // 
        // fieldTitleLabel
        // 
        this.fieldTitleLabel.Appearance.Font = new System.Drawing.Font(StringLookup.Get(-259594328), 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.fieldTitleLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
        this.fieldTitleLabel.Appearance.Options.UseFont = true;
        this.fieldTitleLabel.Appearance.Options.UseForeColor = true;
        this.fieldTitleLabel.Location = new System.Drawing.Point(28, 45);
        this.fieldTitleLabel.Name = StringLookup.Get(-259594694);
        this.fieldTitleLabel.Size = new System.Drawing.Size(382, 13);
        this.fieldTitleLabel.TabIndex = 32;
        this.fieldTitleLabel.Text = StringLookup.Get(-259613803);
        // 
        // fieldComboBox
        // 
        this.fieldComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.fieldComboBox.FormattingEnabled = true;
        this.fieldComboBox.Location = new System.Drawing.Point(214, 109);
        this.fieldComboBox.Name = StringLookup.Get(-259593564);
        this.fieldComboBox.Size = new System.Drawing.Size(157, 21);
        this.fieldComboBox.TabIndex = 30;
        this.fieldComboBox.SelectedIndexChanged += new System.EventHandler(this.fieldComboBox_SelectedIndexChanged);
        this.fieldComboBox.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.fieldComboBox_Format);
        // 
        // saveHintLabel
        // 
        this.saveHintLabel.Appearance.Font = new System.Drawing.Font(StringLookup.Get(-259594328), 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.saveHintLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
        this.saveHintLabel.Appearance.Options.UseFont = true;
        this.saveHintLabel.Appearance.Options.UseForeColor = true;
        this.saveHintLabel.Location = new System.Drawing.Point(908, 439);
        this.saveHintLabel.Name = StringLookup.Get(-259592345);
        this.saveHintLabel.Size = new System.Drawing.Size(180, 13);
        this.saveHintLabel.TabIndex = 34;
        this.saveHintLabel.Text = StringLookup.Get(-259613904);
        // 
        // templateNoteLabel
        // 
        this.templateNoteLabel.Appearance.Font = new System.Drawing.Font(StringLookup.Get(-259594328), 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.templateNoteLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
        this.templateNoteLabel.Appearance.Options.UseFont = true;
        this.templateNoteLabel.Appearance.Options.UseForeColor = true;
        this.templateNoteLabel.Location = new System.Drawing.Point(571, 209);
        this.templateNoteLabel.Name = StringLookup.Get(-259592367);
        this.templateNoteLabel.Size = new System.Drawing.Size(125, 13);
        this.templateNoteLabel.TabIndex = 35;
        this.templateNoteLabel.Text = StringLookup.Get(-259613950);
        // 
        // nameCaptionLabel
        // 
        this.nameCaptionLabel.Appearance.Font = new System.Drawing.Font(StringLookup.Get(-259594328), 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.nameCaptionLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
        this.nameCaptionLabel.Appearance.Options.UseFont = true;
        this.nameCaptionLabel.Appearance.Options.UseForeColor = true;
        this.nameCaptionLabel.Location = new System.Drawing.Point(571, 129);
        this.nameCaptionLabel.Name = StringLookup.Get(-259596072);
        this.nameCaptionLabel.Size = new System.Drawing.Size(99, 13);
        this.nameCaptionLabel.TabIndex = 37;
        this.nameCaptionLabel.Text = StringLookup.Get(-259613855);
        // 
        // openFileButton
        // 
        this.openFileButton.Location = new System.Drawing.Point(572, 95);
        this.openFileButton.Name = StringLookup.Get(-259595994);
        this.openFileButton.Size = new System.Drawing.Size(85, 27);
        this.openFileButton.TabIndex = 36;
        this.openFileButton.Text = StringLookup.Get(-259613860);
        this.openFileButton.Click += new System.EventHandler(this.openFileButton_Click);
        // 
        // TemplateEditor
        // 
        this.AcceptButton = this.okButton;
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        this.ClientSize = new System.Drawing.Size(801, 608);
        this.ControlBox = false;
        this.Controls.Add(this.nameCaptionLabel);
        this.Controls.Add(this.openFileButton);
        this.Controls.Add(this.templateNoteLabel);
        this.Controls.Add(this.saveHintLabel);
        this.Controls.Add(this.pathGroupBox);
        this.Controls.Add(this.dropGroupBox);
        this.Controls.Add(this.pageTabs);
        this.Controls.Add(this.entryListBox);
        this.Controls.Add(this.recentFilesButton);
        this.Controls.Add(this.okButton);
        this.Controls.Add(this.saveButton);
        this.Controls.Add(this.openTemplateButton);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.MinimumSize = new System.Drawing.Size(811, 624);
        this.Name = StringLookup.Get(-259614025);
        this.ShowInTaskbar = false;
        this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = StringLookup.Get(-259614037);
        this.Load += new System.EventHandler(this.TemplateEditor_Load);
        this.Shown += new System.EventHandler(this.TemplateEditor_Shown);
        this.dropGroupBox.ResumeLayout(false);
        this.dropGroupBox.PerformLayout();
        this.pathGroupBox.ResumeLayout(false);
        this.pathGroupBox.PerformLayout();
        this.pageTabs.ResumeLayout(false);
        this.listPage.ResumeLayout(false);
        this.listPage.PerformLayout();
        this.fieldPage.ResumeLayout(false);
        this.fieldPage.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
