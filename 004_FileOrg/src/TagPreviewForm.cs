public sealed partial class TagPreviewForm : DevExpress.XtraEditors.XtraForm {
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.SimpleButton okButton;
    /// <summary>
    /// Shows a bitmap snapshot of the active store's entry list view. The kind-specific constructor
    /// makes it visible, and HighlightFieldAt redraws it when the pointer rests on a colored part
    /// of PreviewBox.
    /// </summary>
    private System.Windows.Forms.PictureBox listSnapshotBox;
    /// <summary>
    /// Shown when the store's ValidateFields rejects the file, and hidden when it accepts it.
    /// </summary>
    private System.Windows.Forms.PictureBox statusPicture;
    /// <summary>
    /// Receives the file's tag object through ShowTag before the constructor reads the same tag
    /// field by field.
    /// </summary>
    public PropertyView TagPropertyGrid;
    /// <summary>
    /// Holds the target path built for the file. Each field value inside it is colored from
    /// HighlightColors by field position, and HighlightFieldAt reads that color back to work out
    /// which field the pointer is over.
    /// </summary>
    public System.Windows.Forms.RichTextBox PreviewBox;
    /// <summary>
    /// Throttles HighlightFieldAt. The hover work runs only while this timer is off; it is switched
    /// on after each run and switched off again by previewHoverTimer_Tick.
    /// </summary>
    private System.Windows.Forms.Timer previewHoverTimer;
    private System.Windows.Forms.PictureBox cornerPicture;
    private DevExpress.XtraEditors.LabelControl hintLabel;
    /// <summary>
    /// Receives either the failure text from BuildDetailText or the summary from one of the
    /// Append...Summary methods. MarkLink then styles known strings in it as blue underlined links,
    /// which LogBox_MouseMove and NavigateToLink react to.
    /// </summary>
    public System.Windows.Forms.RichTextBox LogBox;
    /// <summary>
    /// Throttles LogBox_MouseMove in the same on/off way that previewHoverTimer throttles hovering
    /// over PreviewBox.
    /// </summary>
    private System.Windows.Forms.Timer logClickTimer;
    /// <summary>
    /// Exact slice of LogBox text holding the joined entry names, cut out by the summary methods.
    /// MarkLinks styles it as one link, and NavigateToLink compares the hovered link against it.
    /// </summary>
    private string fieldListText;
    /// <summary>
    /// Text of the active store's nameTextBox at the moment MarkLinks ran; it stays null for a kind
    /// that MarkLinks does not handle.
    /// </summary>
    private string categoryName;
    /// <summary>
    /// Set once by the constructor and passed on by the mouse handlers, so every later step works
    /// on the matching store: MusicStore, ImageStore, VideoStore or Layouts.
    /// </summary>
    private FileOperations.MediaKind mediaKind;
    private string[] fieldNames;
    /// <summary>
    /// Link text that LogBox_MouseMove last found under the pointer, or string.Empty when the
    /// pointer was not over a blue link. NavigateToLink acts only on this value when LogBox is
    /// clicked.
    /// </summary>
    private string hoveredLink;
    /// <summary>
    /// Used without a file; it leaves every box as the designer set it, and mediaKind keeps its
    /// default value.
    /// </summary>
    public TagPreviewForm() {
        InitializeComponent();
    }
    /// <summary>
    /// Fills the preview for one file. It builds the target path into PreviewBox, colors each field
    /// value there, shows the tag in TagPropertyGrid, then either appends a summary of the naming
    /// rule or explains which criterion rejected the file. file must be the class that matches
    /// kind: the cast uses as, and the result's Tag is read on the next steps.
    /// </summary>
    public TagPreviewForm(object file, FileOperations.MediaKind kind) {
        InitializeComponent();
        listSnapshotBox.Visible = true;
        // Stored before the switch so that MarkLinks and the mouse handlers can later branch on
        // the same kind.
        mediaKind = kind;
        switch (kind) {
        // A kind without a case returns here with PreviewBox and LogBox left as the designer set
        // them.
        default:
            return;
        case FileOperations.MediaKind.Music: {
            MusicFile music = file as MusicFile;
            // Copies the store's entry names into an array. Their order fixes both the names
            // handed to BuildTargetPath and the color index each value gets in the loop below.
            string[] names = new string[Program.mainForm.MusicStore.entryNames.Count];
            Program.mainForm.MusicStore.entryNames.CopyTo(names);
            fieldNames = names;
            // When the master path setting is on, the path is rooted at MasterPath instead of the
            // store's outputFolder. Either root gets StringLookup.Get(-259604116) appended before
            // it is passed, with the file and names, to BuildTargetPath.
            if (FileOrg.Properties.Settings.Default.MasterPath_use) {
                PreviewBox.Text = Program.mainForm.BuildTargetPath(FileOrg.Properties.Settings.Default.MasterPath + StringLookup.Get(-259604116), file, names);
            } else {
                PreviewBox.Text = Program.mainForm.BuildTargetPath(Program.mainForm.MusicStore.outputFolder + StringLookup.Get(-259604116), file, names);
            }
            TagPropertyGrid.ShowTag(music.Tag);
            // Search cursor through PreviewBox.Text. It moves past each value once that value is
            // colored, so a later field whose text equals an earlier one's is looked for only
            // after the earlier match.
            int searchStart = 0;
            for (int i = 0; i < names.Length; i++) {
                // Reads the field by name through reflection on the tag's runtime type. GetField
                // returns null when no public field has that name, and the read then throws, so
                // every entry name must match a tag field.
                string raw = music.Tag.GetType().GetField(names[i]).GetValue(music.Tag).ToString();
                // The third argument is true only for fields declared int; the summary methods
                // call SanitizeName with the same arguments.
                string shown = Program.mainForm.SanitizeName(raw, 5, music.Tag.GetType().GetField(names[i]).FieldType == typeof(int));
                // When the cleaned value equals StringLookup.Get(-259602163) and useFolderNameItem
                // is checked, the name of the folder holding the file is searched for instead.
                if (shown == StringLookup.Get(-259602163) && Program.mainForm.useFolderNameItem.Checked) {
                    // A DirectoryInfo built over the file's full path has the containing folder as
                    // Parent, so for C:\a\b\song.x the name used is b.
                    System.IO.DirectoryInfo folder = new System.IO.DirectoryInfo(music.FullPath);
                    shown = folder.Parent.Name;
                }
                // Find selects the match, and the next line colors that selection. The cursor then
                // jumps past it: a 5-character value found at 12 moves searchStart to 17.
                searchStart = PreviewBox.Find(shown, searchStart, PreviewBox.Text.Length, System.Windows.Forms.RichTextBoxFinds.None) + shown.Length;
                // Field i gets color i, so a color read back from PreviewBox gives the field's
                // position in the entry names. HighlightColors holds five colors.
                PreviewBox.SelectionColor = HighlightColors[i];
            }
            // True means the file passes the store's criteria: statusPicture is hidden and the
            // naming summary is appended to LogBox.
            if (Program.mainForm.MusicStore.ValidateFields(music)) {
                statusPicture.Hide();
                AppendMusicSummary(music);
                return;
            }
            // On failure, BuildDetailText reads AppState.FailedType, FailedSettings and
            // FailedField. It describes whatever criterion they hold at this point and replaces
            // the LogBox text with that description.
            statusPicture.Show();
            BuildDetailText(music);
            return;
        }
        // Same steps as the music case, run against ImageStore and the image's tag.
        case FileOperations.MediaKind.Image: {
            FileOrg.ImageFile image = file as FileOrg.ImageFile;
            string[] names = new string[Program.mainForm.ImageStore.entryNames.Count];
            Program.mainForm.ImageStore.entryNames.CopyTo(names);
            fieldNames = names;
            if (FileOrg.Properties.Settings.Default.MasterPath_use) {
                PreviewBox.Text = Program.mainForm.BuildTargetPath(FileOrg.Properties.Settings.Default.MasterPath + StringLookup.Get(-259604116), file, names);
            } else {
                PreviewBox.Text = Program.mainForm.BuildTargetPath(Program.mainForm.ImageStore.outputFolder + StringLookup.Get(-259604116), file, names);
            }
            TagPropertyGrid.ShowTag(image.Tag);
            int searchStart = 0;
            for (int i = 0; i < names.Length; i++) {
                string raw = image.Tag.GetType().GetField(names[i]).GetValue(image.Tag).ToString();
                string shown = Program.mainForm.SanitizeName(raw, 5, image.Tag.GetType().GetField(names[i]).FieldType == typeof(int));
                if (shown == StringLookup.Get(-259602163) && Program.mainForm.useFolderNameItem.Checked) {
                    System.IO.DirectoryInfo folder = new System.IO.DirectoryInfo(image.FullPath);
                    shown = folder.Parent.Name;
                }
                searchStart = PreviewBox.Find(shown, searchStart, PreviewBox.Text.Length, System.Windows.Forms.RichTextBoxFinds.None) + shown.Length;
                PreviewBox.SelectionColor = HighlightColors[i];
            }
            if (Program.mainForm.ImageStore.ValidateFields(image)) {
                statusPicture.Hide();
                AppendImageSummary(image);
                return;
            }
            statusPicture.Show();
            BuildDetailText(image);
            return;
        }
        // Same steps, run against VideoStore and the video's tag.
        case FileOperations.MediaKind.Video: {
            VideoFile video = file as VideoFile;
            string[] names = new string[Program.mainForm.VideoStore.entryNames.Count];
            Program.mainForm.VideoStore.entryNames.CopyTo(names);
            fieldNames = names;
            if (FileOrg.Properties.Settings.Default.MasterPath_use) {
                PreviewBox.Text = Program.mainForm.BuildTargetPath(FileOrg.Properties.Settings.Default.MasterPath + StringLookup.Get(-259604116), file, names);
            } else {
                PreviewBox.Text = Program.mainForm.BuildTargetPath(Program.mainForm.VideoStore.outputFolder + StringLookup.Get(-259604116), file, names);
            }
            TagPropertyGrid.ShowTag(video.Tag);
            int searchStart = 0;
            for (int i = 0; i < names.Length; i++) {
                string raw = video.Tag.GetType().GetField(names[i]).GetValue(video.Tag).ToString();
                string shown = Program.mainForm.SanitizeName(raw, 5, video.Tag.GetType().GetField(names[i]).FieldType == typeof(int));
                if (shown == StringLookup.Get(-259602163) && Program.mainForm.useFolderNameItem.Checked) {
                    System.IO.DirectoryInfo folder = new System.IO.DirectoryInfo(video.FullPath);
                    shown = folder.Parent.Name;
                }
                searchStart = PreviewBox.Find(shown, searchStart, PreviewBox.Text.Length, System.Windows.Forms.RichTextBoxFinds.None) + shown.Length;
                PreviewBox.SelectionColor = HighlightColors[i];
            }
            if (Program.mainForm.VideoStore.ValidateFields(video)) {
                statusPicture.Hide();
                AppendVideoSummary(video);
                return;
            }
            statusPicture.Show();
            BuildDetailText(video);
            return;
        }
        // Same steps, run against Layouts. The file here is a FileTagLoader, and its tag is read
        // field by field in the same way.
        case FileOperations.MediaKind.Other: {
            FileTagLoader other = file as FileTagLoader;
            string[] names = new string[Program.mainForm.Layouts.entryNames.Count];
            Program.mainForm.Layouts.entryNames.CopyTo(names);
            fieldNames = names;
            if (FileOrg.Properties.Settings.Default.MasterPath_use) {
                PreviewBox.Text = Program.mainForm.BuildTargetPath(FileOrg.Properties.Settings.Default.MasterPath + StringLookup.Get(-259604116), file, names);
            } else {
                PreviewBox.Text = Program.mainForm.BuildTargetPath(Program.mainForm.Layouts.outputFolder + StringLookup.Get(-259604116), file, names);
            }
            TagPropertyGrid.ShowTag(other.Tag);
            int searchStart = 0;
            for (int i = 0; i < names.Length; i++) {
                string raw = other.Tag.GetType().GetField(names[i]).GetValue(other.Tag).ToString();
                string shown = Program.mainForm.SanitizeName(raw, 5, other.Tag.GetType().GetField(names[i]).FieldType == typeof(int));
                if (shown == StringLookup.Get(-259602163) && Program.mainForm.useFolderNameItem.Checked) {
                    System.IO.DirectoryInfo folder = new System.IO.DirectoryInfo(other.FullPath);
                    shown = folder.Parent.Name;
                }
                searchStart = PreviewBox.Find(shown, searchStart, PreviewBox.Text.Length, System.Windows.Forms.RichTextBoxFinds.None) + shown.Length;
                PreviewBox.SelectionColor = HighlightColors[i];
            }
            if (Program.mainForm.Layouts.ValidateFields(other)) {
                statusPicture.Hide();
                AppendOtherSummary(other);
                return;
            }
            statusPicture.Show();
            BuildDetailText(other);
            return;
        }
        }
    }
    /// <summary>
    /// Colors given to path fields by position. HighlightFieldAt maps a color back to its index by
    /// searching this array in order, so if two entries were equal, the first index would always
    /// win.
    /// </summary>
    public static System.Drawing.Color[] HighlightColors = new System.Drawing.Color[]{System.Drawing.Color.Blue, System.Drawing.Color.Red, System.Drawing.Color.Green, System.Drawing.Color.Turquoise, System.Drawing.Color.SteelBlue};
    /// <summary>
    /// Builds the failure text for a music file from the shared AppState failure fields, writes it
    /// into LogBox and returns it. AppState.FailedType selects at most one of the four type
    /// branches; for any other type, only the opening part naming the file is produced.
    /// </summary>
    public string BuildDetailText(MusicFile file) {
        string text = string.Empty;
        // The opening part names the file; the branch chosen below appends the criterion detail.
        text = text + StringLookup.Get(-259589957) + file.FileName + StringLookup.Get(-259589999);
        System.Type criteriaType = AppState.FailedType;
        // For an integer criterion, FailedSettings is read as FilterSettings, which carries either
        // a between range or a single comparison.
        if (criteriaType == typeof(int)) {
            AppState.Criteria.FilterSettings intCriteria = AppState.FailedSettings as AppState.Criteria.FilterSettings;
            // The range form shows the field name, the tag value read by reflection, then
            // betweenStart and betweenEnd.
            if (intCriteria.useBetween) {
                text = text + StringLookup.Get(-259589920) + AppState.FailedField + StringLookup.Get(-259589930) + typeof(MusicFile.MusicTag).GetField(AppState.FailedField.ToString()).GetValue(file.Tag).ToString() + StringLookup.Get(-259589924) + intCriteria.betweenStart + StringLookup.Get(-259590085) + intCriteria.betweenEnd;
            } else {
                string comparison = string.Empty;
                // alamat picks the comparison text: 0, 1 and 2 each map to their own StringLookup
                // entry. Any other value leaves comparison empty, and the sentence is built
                // without it.
                switch (intCriteria.alamat) {
                case 2:
                    comparison = StringLookup.Get(-259590107);
                    break;
                case 1:
                    comparison = StringLookup.Get(-259590117);
                    break;
                case 0:
                    comparison = StringLookup.Get(-259590140);
                    break;
                }
                // The failing value is read through typeof(MusicFile.MusicTag).GetField, so
                // AppState.FailedField must name a public field of that tag type.
                text = text + StringLookup.Get(-259589920) + AppState.FailedField + StringLookup.Get(-259589930) + typeof(MusicFile.MusicTag).GetField(AppState.FailedField.ToString()).GetValue(file.Tag).ToString() + StringLookup.Get(-259590023) + comparison + StringLookup.Get(-259590039) + intCriteria.of + StringLookup.Get(-259590064);
            }
        }
        // For a string criterion, contain takes precedence over unknow. When neither flag is set,
        // nothing is appended beyond the file name part.
        if (criteriaType == typeof(string)) {
            AppState.Criteria._String stringCriteria = AppState.FailedSettings as AppState.Criteria._String;
            if (stringCriteria.contain) {
                text = text + StringLookup.Get(-259589920) + AppState.FailedField + StringLookup.Get(-259589930) + typeof(MusicFile.MusicTag).GetField(AppState.FailedField.ToString()).GetValue(file.Tag).ToString() + StringLookup.Get(-259590056) + stringCriteria.contain_String + StringLookup.Get(-259590064);
            } else if (stringCriteria.unknow) {
                text = text + StringLookup.Get(-259589920) + AppState.FailedField + StringLookup.Get(-259589930) + typeof(MusicFile.MusicTag).GetField(AppState.FailedField.ToString()).GetValue(file.Tag).ToString() + StringLookup.Get(-259618886);
            }
        }
        // For a boolean criterion, the displayed name comes from propertName, while the value is
        // still looked up by FailedField.
        if (criteriaType == typeof(bool)) {
            AppState.Criteria._Bool boolCriteria = AppState.FailedSettings as AppState.Criteria._Bool;
            text = text + StringLookup.Get(-259589920) + boolCriteria.propertName + StringLookup.Get(-259589930) + typeof(MusicFile.MusicTag).GetField(AppState.FailedField.ToString()).GetValue(file.Tag).ToString() + StringLookup.Get(-259618897);
        }
        // A DateTime criterion follows the integer layout, with the same alamat mapping and the
        // same range wording.
        if (criteriaType == typeof(System.DateTime)) {
            AppState.Criteria._DateTime dateCriteria = AppState.FailedSettings as AppState.Criteria._DateTime;
            if (dateCriteria.useBetween) {
                text = text + StringLookup.Get(-259589920) + AppState.FailedField + StringLookup.Get(-259589930) + typeof(MusicFile.MusicTag).GetField(AppState.FailedField.ToString()).GetValue(file.Tag).ToString() + StringLookup.Get(-259589924) + dateCriteria.betweenStart + StringLookup.Get(-259590085) + dateCriteria.betweenEnd;
            } else {
                string comparison = string.Empty;
                switch (dateCriteria.alamat) {
                case 2:
                    comparison = StringLookup.Get(-259590107);
                    break;
                case 1:
                    comparison = StringLookup.Get(-259590117);
                    break;
                case 0:
                    comparison = StringLookup.Get(-259590140);
                    break;
                }
                text = text + StringLookup.Get(-259589920) + AppState.FailedField + StringLookup.Get(-259589930) + typeof(MusicFile.MusicTag).GetField(AppState.FailedField.ToString()).GetValue(file.Tag).ToString() + StringLookup.Get(-259590023) + comparison + StringLookup.Get(-259590039) + dateCriteria.of + StringLookup.Get(-259590064);
            }
        }
        // This is an assignment, not an append, so LogBox holds only this text. In the
        // constructor, this method and the summary methods are alternatives.
        LogBox.Text = text;
        return text;
    }
    /// <summary>
    /// Image variant: the same text, with the failing value read from ImageFile.ImageTag.
    /// </summary>
    public string BuildDetailText(FileOrg.ImageFile file) {
        string text = string.Empty;
        text = text + StringLookup.Get(-259589957) + file.FileName + StringLookup.Get(-259589999);
        System.Type criteriaType = AppState.FailedType;
        if (criteriaType == typeof(int)) {
            AppState.Criteria.FilterSettings intCriteria = AppState.FailedSettings as AppState.Criteria.FilterSettings;
            if (intCriteria.useBetween) {
                text = text + StringLookup.Get(-259589920) + AppState.FailedField + StringLookup.Get(-259589930) + typeof(FileOrg.ImageFile.ImageTag).GetField(AppState.FailedField.ToString()).GetValue(file.Tag).ToString() + StringLookup.Get(-259589924) + intCriteria.betweenStart + StringLookup.Get(-259590085) + intCriteria.betweenEnd;
            } else {
                string comparison = string.Empty;
                switch (intCriteria.alamat) {
                case 2:
                    comparison = StringLookup.Get(-259590107);
                    break;
                case 1:
                    comparison = StringLookup.Get(-259590117);
                    break;
                case 0:
                    comparison = StringLookup.Get(-259590140);
                    break;
                }
                text = text + StringLookup.Get(-259589920) + AppState.FailedField + StringLookup.Get(-259589930) + typeof(FileOrg.ImageFile.ImageTag).GetField(AppState.FailedField.ToString()).GetValue(file.Tag).ToString() + StringLookup.Get(-259590023) + comparison + StringLookup.Get(-259590039) + intCriteria.of + StringLookup.Get(-259590064);
            }
        }
        if (criteriaType == typeof(string)) {
            AppState.Criteria._String stringCriteria = AppState.FailedSettings as AppState.Criteria._String;
            if (stringCriteria.contain) {
                text = text + StringLookup.Get(-259589920) + AppState.FailedField + StringLookup.Get(-259589930) + typeof(FileOrg.ImageFile.ImageTag).GetField(AppState.FailedField.ToString()).GetValue(file.Tag).ToString() + StringLookup.Get(-259590056) + stringCriteria.contain_String + StringLookup.Get(-259590064);
            } else if (stringCriteria.unknow) {
                text = text + StringLookup.Get(-259589920) + AppState.FailedField + StringLookup.Get(-259589930) + typeof(FileOrg.ImageFile.ImageTag).GetField(AppState.FailedField.ToString()).GetValue(file.Tag).ToString() + StringLookup.Get(-259618886);
            }
        }
        if (criteriaType == typeof(bool)) {
            AppState.Criteria._Bool boolCriteria = AppState.FailedSettings as AppState.Criteria._Bool;
            text = text + StringLookup.Get(-259589920) + boolCriteria.propertName + StringLookup.Get(-259589930) + typeof(FileOrg.ImageFile.ImageTag).GetField(AppState.FailedField.ToString()).GetValue(file.Tag).ToString() + StringLookup.Get(-259618897);
        }
        if (criteriaType == typeof(System.DateTime)) {
            AppState.Criteria._DateTime dateCriteria = AppState.FailedSettings as AppState.Criteria._DateTime;
            if (dateCriteria.useBetween) {
                text = text + StringLookup.Get(-259589920) + AppState.FailedField + StringLookup.Get(-259589930) + typeof(FileOrg.ImageFile.ImageTag).GetField(AppState.FailedField.ToString()).GetValue(file.Tag).ToString() + StringLookup.Get(-259589924) + dateCriteria.betweenStart + StringLookup.Get(-259590085) + dateCriteria.betweenEnd;
            } else {
                string comparison = string.Empty;
                switch (dateCriteria.alamat) {
                case 2:
                    comparison = StringLookup.Get(-259590107);
                    break;
                case 1:
                    comparison = StringLookup.Get(-259590117);
                    break;
                case 0:
                    comparison = StringLookup.Get(-259590140);
                    break;
                }
                text = text + StringLookup.Get(-259589920) + AppState.FailedField + StringLookup.Get(-259589930) + typeof(FileOrg.ImageFile.ImageTag).GetField(AppState.FailedField.ToString()).GetValue(file.Tag).ToString() + StringLookup.Get(-259590023) + comparison + StringLookup.Get(-259590039) + dateCriteria.of + StringLookup.Get(-259590064);
            }
        }
        LogBox.Text = text;
        return text;
    }
    /// <summary>
    /// Variant for FileTagLoader, with the failing value read from FileTagLoader.OtherTag.
    /// </summary>
    public string BuildDetailText(FileTagLoader file) {
        string text = string.Empty;
        text = text + StringLookup.Get(-259589957) + file.FileName + StringLookup.Get(-259589999);
        System.Type criteriaType = AppState.FailedType;
        if (criteriaType == typeof(int)) {
            AppState.Criteria.FilterSettings intCriteria = AppState.FailedSettings as AppState.Criteria.FilterSettings;
            if (intCriteria.useBetween) {
                text = text + StringLookup.Get(-259589920) + AppState.FailedField + StringLookup.Get(-259589930) + typeof(FileTagLoader.OtherTag).GetField(AppState.FailedField.ToString()).GetValue(file.Tag).ToString() + StringLookup.Get(-259589924) + intCriteria.betweenStart + StringLookup.Get(-259590085) + intCriteria.betweenEnd;
            } else {
                string comparison = string.Empty;
                switch (intCriteria.alamat) {
                case 2:
                    comparison = StringLookup.Get(-259590107);
                    break;
                case 1:
                    comparison = StringLookup.Get(-259590117);
                    break;
                case 0:
                    comparison = StringLookup.Get(-259590140);
                    break;
                }
                text = text + StringLookup.Get(-259589920) + AppState.FailedField + StringLookup.Get(-259589930) + typeof(FileTagLoader.OtherTag).GetField(AppState.FailedField.ToString()).GetValue(file.Tag).ToString() + StringLookup.Get(-259590023) + comparison + StringLookup.Get(-259590039) + intCriteria.of + StringLookup.Get(-259590064);
            }
        }
        if (criteriaType == typeof(string)) {
            AppState.Criteria._String stringCriteria = AppState.FailedSettings as AppState.Criteria._String;
            if (stringCriteria.contain) {
                text = text + StringLookup.Get(-259589920) + AppState.FailedField + StringLookup.Get(-259589930) + typeof(FileTagLoader.OtherTag).GetField(AppState.FailedField.ToString()).GetValue(file.Tag).ToString() + StringLookup.Get(-259590056) + stringCriteria.contain_String + StringLookup.Get(-259590064);
            } else if (stringCriteria.unknow) {
                text = text + StringLookup.Get(-259589920) + AppState.FailedField + StringLookup.Get(-259589930) + typeof(FileTagLoader.OtherTag).GetField(AppState.FailedField.ToString()).GetValue(file.Tag).ToString() + StringLookup.Get(-259618886);
            }
        }
        if (criteriaType == typeof(bool)) {
            AppState.Criteria._Bool boolCriteria = AppState.FailedSettings as AppState.Criteria._Bool;
            text = text + StringLookup.Get(-259589920) + boolCriteria.propertName + StringLookup.Get(-259589930) + typeof(FileTagLoader.OtherTag).GetField(AppState.FailedField.ToString()).GetValue(file.Tag).ToString() + StringLookup.Get(-259618897);
        }
        if (criteriaType == typeof(System.DateTime)) {
            AppState.Criteria._DateTime dateCriteria = AppState.FailedSettings as AppState.Criteria._DateTime;
            if (dateCriteria.useBetween) {
                text = text + StringLookup.Get(-259589920) + AppState.FailedField + StringLookup.Get(-259589930) + typeof(FileTagLoader.OtherTag).GetField(AppState.FailedField.ToString()).GetValue(file.Tag).ToString() + StringLookup.Get(-259589924) + dateCriteria.betweenStart + StringLookup.Get(-259590085) + dateCriteria.betweenEnd;
            } else {
                string comparison = string.Empty;
                switch (dateCriteria.alamat) {
                case 2:
                    comparison = StringLookup.Get(-259590107);
                    break;
                case 1:
                    comparison = StringLookup.Get(-259590117);
                    break;
                case 0:
                    comparison = StringLookup.Get(-259590140);
                    break;
                }
                text = text + StringLookup.Get(-259589920) + AppState.FailedField + StringLookup.Get(-259589930) + typeof(FileTagLoader.OtherTag).GetField(AppState.FailedField.ToString()).GetValue(file.Tag).ToString() + StringLookup.Get(-259590023) + comparison + StringLookup.Get(-259590039) + dateCriteria.of + StringLookup.Get(-259590064);
            }
        }
        LogBox.Text = text;
        return text;
    }
    /// <summary>
    /// Video variant, with the failing value read from VideoFile.VideoTag.
    /// </summary>
    public string BuildDetailText(VideoFile file) {
        string text = string.Empty;
        text = text + StringLookup.Get(-259589957) + file.FileName + StringLookup.Get(-259589999);
        System.Type criteriaType = AppState.FailedType;
        if (criteriaType == typeof(int)) {
            AppState.Criteria.FilterSettings intCriteria = AppState.FailedSettings as AppState.Criteria.FilterSettings;
            if (intCriteria.useBetween) {
                text = text + StringLookup.Get(-259589920) + AppState.FailedField + StringLookup.Get(-259589930) + typeof(VideoFile.VideoTag).GetField(AppState.FailedField.ToString()).GetValue(file.Tag).ToString() + StringLookup.Get(-259589924) + intCriteria.betweenStart + StringLookup.Get(-259590085) + intCriteria.betweenEnd;
            } else {
                string comparison = string.Empty;
                switch (intCriteria.alamat) {
                case 2:
                    comparison = StringLookup.Get(-259590107);
                    break;
                case 1:
                    comparison = StringLookup.Get(-259590117);
                    break;
                case 0:
                    comparison = StringLookup.Get(-259590140);
                    break;
                }
                text = text + StringLookup.Get(-259589920) + AppState.FailedField + StringLookup.Get(-259589930) + typeof(VideoFile.VideoTag).GetField(AppState.FailedField.ToString()).GetValue(file.Tag).ToString() + StringLookup.Get(-259590023) + comparison + StringLookup.Get(-259590039) + intCriteria.of + StringLookup.Get(-259590064);
            }
        }
        if (criteriaType == typeof(string)) {
            AppState.Criteria._String stringCriteria = AppState.FailedSettings as AppState.Criteria._String;
            if (stringCriteria.contain) {
                text = text + StringLookup.Get(-259589920) + AppState.FailedField + StringLookup.Get(-259589930) + typeof(VideoFile.VideoTag).GetField(AppState.FailedField.ToString()).GetValue(file.Tag).ToString() + StringLookup.Get(-259590056) + stringCriteria.contain_String + StringLookup.Get(-259590064);
            } else if (stringCriteria.unknow) {
                text = text + StringLookup.Get(-259589920) + AppState.FailedField + StringLookup.Get(-259589930) + typeof(VideoFile.VideoTag).GetField(AppState.FailedField.ToString()).GetValue(file.Tag).ToString() + StringLookup.Get(-259618886);
            }
        }
        if (criteriaType == typeof(bool)) {
            AppState.Criteria._Bool boolCriteria = AppState.FailedSettings as AppState.Criteria._Bool;
            text = text + StringLookup.Get(-259589920) + boolCriteria.propertName + StringLookup.Get(-259589930) + typeof(VideoFile.VideoTag).GetField(AppState.FailedField.ToString()).GetValue(file.Tag).ToString() + StringLookup.Get(-259618897);
        }
        if (criteriaType == typeof(System.DateTime)) {
            AppState.Criteria._DateTime dateCriteria = AppState.FailedSettings as AppState.Criteria._DateTime;
            if (dateCriteria.useBetween) {
                text = text + StringLookup.Get(-259589920) + AppState.FailedField + StringLookup.Get(-259589930) + typeof(VideoFile.VideoTag).GetField(AppState.FailedField.ToString()).GetValue(file.Tag).ToString() + StringLookup.Get(-259589924) + dateCriteria.betweenStart + StringLookup.Get(-259590085) + dateCriteria.betweenEnd;
            } else {
                string comparison = string.Empty;
                switch (dateCriteria.alamat) {
                case 2:
                    comparison = StringLookup.Get(-259590107);
                    break;
                case 1:
                    comparison = StringLookup.Get(-259590117);
                    break;
                case 0:
                    comparison = StringLookup.Get(-259590140);
                    break;
                }
                text = text + StringLookup.Get(-259589920) + AppState.FailedField + StringLookup.Get(-259589930) + typeof(VideoFile.VideoTag).GetField(AppState.FailedField.ToString()).GetValue(file.Tag).ToString() + StringLookup.Get(-259590023) + comparison + StringLookup.Get(-259590039) + dateCriteria.of + StringLookup.Get(-259590064);
            }
        }
        LogBox.Text = text;
        return text;
    }
    /// <summary>
    /// Appends a summary for a music file that passed validation: the category name, the root
    /// (master path or the store's folder text), the file name, the joined entry names, then one
    /// numbered line per field with its cleaned value. It records where the name list sits so that
    /// MarkLinks can turn it into a link.
    /// </summary>
    private void AppendMusicSummary(MusicFile file) {
        string[] names = new string[Program.mainForm.MusicStore.entryNames.Count];
        Program.mainForm.MusicStore.entryNames.CopyTo(names);
        LogBox.Text += StringLookup.Get(-259618941);
        LogBox.Text += StringLookup.Get(-259618880) + Program.mainForm.MusicStore.nameTextBox.Text + StringLookup.Get(-259619009);
        // With the master path in use, two pieces are written: the master path line and a second
        // fixed line. Otherwise, the store's folderTextBox text is written.
        if (FileOrg.Properties.Settings.Default.MasterPath_use) {
            LogBox.Text += StringLookup.Get(-259619067) + FileOrg.Properties.Settings.Default.MasterPath + StringLookup.Get(-259618996);
            LogBox.Text += StringLookup.Get(-259619172);
        } else {
            LogBox.Text += StringLookup.Get(-259619266) + Program.mainForm.MusicStore.folderTextBox.Text + StringLookup.Get(-259619314);
        }
        LogBox.Text += StringLookup.Get(-259619261) + file.FileName + StringLookup.Get(-259619445);
        // Start offset of the name list, taken after all earlier text is in place so the offset
        // points into the final string.
        int listStart = LogBox.Text.Length;
        // All names except the last two are followed by StringLookup.Get(-259619337); the last two
        // are joined by a different string below. With three names, this writes name0 and the
        // separator, then name1, the other joiner and name2.
        for (int i = 0; i < Program.mainForm.MusicStore.entryNames.Count - 2; i++) {
            LogBox.Text += Program.mainForm.MusicStore.entryNames[i].ToString() + StringLookup.Get(-259619337);
        }
        // With a single name, Count - 2 is -1 and the indexer throws, so this block adds nothing.
        // With no names, both blocks throw and the list stays empty. The empty catch blocks keep
        // both cases silent.
        try {
            LogBox.Text += Program.mainForm.MusicStore.entryNames[Program.mainForm.MusicStore.entryNames.Count - 2].ToString();
            LogBox.Text += StringLookup.Get(-259619331);
        } catch (System.Exception) {
        }
        try {
            LogBox.Text += Program.mainForm.MusicStore.entryNames[Program.mainForm.MusicStore.entryNames.Count - 1].ToString();
        } catch (System.Exception) {
        }
        // End offset, taken before the closing text so that fieldListText holds only the names.
        int listEnd = LogBox.Text.Length;
        LogBox.Text += StringLookup.Get(-259619351);
        // For zero names, listStart equals listEnd and fieldListText is empty, which MarkLink
        // passes over.
        fieldListText = LogBox.Text.Substring(listStart, listEnd - listStart);
        // Writes one line per field, numbered from 1, pairing the cleaned value with its entry
        // name. Values are read and cleaned the same way as in the constructor.
        for (int i = 0; i < Program.mainForm.MusicStore.entryNames.Count; i++) {
            string raw = file.Tag.GetType().GetField(names[i]).GetValue(file.Tag).ToString();
            string shown = Program.mainForm.SanitizeName(raw, 5, file.Tag.GetType().GetField(names[i]).FieldType == typeof(int));
            LogBox.Text += StringLookup.Get(-259602144) + (i + 1).ToString() + StringLookup.Get(-259619527) + shown + StringLookup.Get(-259619543) + Program.mainForm.MusicStore.entryNames[i].ToString() + StringLookup.Get(-259619468);
        }
        // Must follow the last change to LogBox.Text: assigning Text on a RichTextBox drops
        // character formatting, so any link styling applied earlier would be lost.
        MarkLinks(mediaKind);
    }
    /// <summary>
    /// Same layout for the Layouts store, with its own text after the category name and after each
    /// field value.
    /// </summary>
    private void AppendOtherSummary(FileTagLoader file) {
        string[] names = new string[Program.mainForm.Layouts.entryNames.Count];
        Program.mainForm.Layouts.entryNames.CopyTo(names);
        LogBox.Text += StringLookup.Get(-259618941);
        LogBox.Text += StringLookup.Get(-259618880) + Program.mainForm.Layouts.nameTextBox.Text + StringLookup.Get(-259619486);
        if (FileOrg.Properties.Settings.Default.MasterPath_use) {
            LogBox.Text += StringLookup.Get(-259619067) + FileOrg.Properties.Settings.Default.MasterPath + StringLookup.Get(-259618996);
            LogBox.Text += StringLookup.Get(-259619512);
        } else {
            LogBox.Text += StringLookup.Get(-259619266) + Program.mainForm.Layouts.folderTextBox.Text + StringLookup.Get(-259619314);
        }
        LogBox.Text += StringLookup.Get(-259619261) + file.FileName + StringLookup.Get(-259619445);
        int listStart = LogBox.Text.Length;
        for (int i = 0; i < Program.mainForm.Layouts.entryNames.Count - 2; i++) {
            LogBox.Text += Program.mainForm.Layouts.entryNames[i].ToString() + StringLookup.Get(-259619337);
        }
        try {
            LogBox.Text += Program.mainForm.Layouts.entryNames[Program.mainForm.Layouts.entryNames.Count - 2].ToString();
            LogBox.Text += StringLookup.Get(-259619331);
        } catch (System.Exception) {
        }
        try {
            LogBox.Text += Program.mainForm.Layouts.entryNames[Program.mainForm.Layouts.entryNames.Count - 1].ToString();
        } catch (System.Exception) {
        }
        int listEnd = LogBox.Text.Length;
        LogBox.Text += StringLookup.Get(-259619351);
        fieldListText = LogBox.Text.Substring(listStart, listEnd - listStart);
        for (int i = 0; i < Program.mainForm.Layouts.entryNames.Count; i++) {
            string raw = file.Tag.GetType().GetField(names[i]).GetValue(file.Tag).ToString();
            string shown = Program.mainForm.SanitizeName(raw, 5, file.Tag.GetType().GetField(names[i]).FieldType == typeof(int));
            LogBox.Text += StringLookup.Get(-259602144) + (i + 1).ToString() + StringLookup.Get(-259619527) + shown + StringLookup.Get(-259619606) + Program.mainForm.Layouts.entryNames[i].ToString() + StringLookup.Get(-259619468);
        }
        MarkLinks(mediaKind);
    }
    /// <summary>
    /// Video version, built from VideoStore with its own wording after the category name and after
    /// each value.
    /// </summary>
    private void AppendVideoSummary(VideoFile file) {
        string[] names = new string[Program.mainForm.VideoStore.entryNames.Count];
        Program.mainForm.VideoStore.entryNames.CopyTo(names);
        LogBox.Text += StringLookup.Get(-259618941);
        LogBox.Text += StringLookup.Get(-259618880) + Program.mainForm.VideoStore.nameTextBox.Text + StringLookup.Get(-259619787);
        if (FileOrg.Properties.Settings.Default.MasterPath_use) {
            LogBox.Text += StringLookup.Get(-259619067) + FileOrg.Properties.Settings.Default.MasterPath + StringLookup.Get(-259618996);
            LogBox.Text += StringLookup.Get(-259619837);
        } else {
            LogBox.Text += StringLookup.Get(-259619266) + Program.mainForm.VideoStore.folderTextBox.Text + StringLookup.Get(-259619314);
        }
        LogBox.Text += StringLookup.Get(-259619261) + file.FileName + StringLookup.Get(-259619445);
        int listStart = LogBox.Text.Length;
        for (int i = 0; i < Program.mainForm.VideoStore.entryNames.Count - 2; i++) {
            LogBox.Text += Program.mainForm.VideoStore.entryNames[i].ToString() + StringLookup.Get(-259619337);
        }
        try {
            LogBox.Text += Program.mainForm.VideoStore.entryNames[Program.mainForm.VideoStore.entryNames.Count - 2].ToString();
            LogBox.Text += StringLookup.Get(-259619331);
        } catch (System.Exception) {
        }
        try {
            LogBox.Text += Program.mainForm.VideoStore.entryNames[Program.mainForm.VideoStore.entryNames.Count - 1].ToString();
        } catch (System.Exception) {
        }
        int listEnd = LogBox.Text.Length;
        LogBox.Text += StringLookup.Get(-259619351);
        fieldListText = LogBox.Text.Substring(listStart, listEnd - listStart);
        for (int i = 0; i < Program.mainForm.VideoStore.entryNames.Count; i++) {
            string raw = file.Tag.GetType().GetField(names[i]).GetValue(file.Tag).ToString();
            string shown = Program.mainForm.SanitizeName(raw, 5, file.Tag.GetType().GetField(names[i]).FieldType == typeof(int));
            LogBox.Text += StringLookup.Get(-259602144) + (i + 1).ToString() + StringLookup.Get(-259619527) + shown + StringLookup.Get(-259619907) + Program.mainForm.VideoStore.entryNames[i].ToString() + StringLookup.Get(-259619468);
        }
        MarkLinks(mediaKind);
    }
    /// <summary>
    /// Image version. Besides using ImageStore, it differs in the text after the file name, after
    /// the list and after each value.
    /// </summary>
    private void AppendImageSummary(FileOrg.ImageFile file) {
        string[] names = new string[Program.mainForm.ImageStore.entryNames.Count];
        Program.mainForm.ImageStore.entryNames.CopyTo(names);
        LogBox.Text += StringLookup.Get(-259618941);
        LogBox.Text += StringLookup.Get(-259618880) + Program.mainForm.ImageStore.nameTextBox.Text + StringLookup.Get(-259619960);
        if (FileOrg.Properties.Settings.Default.MasterPath_use) {
            LogBox.Text += StringLookup.Get(-259619067) + FileOrg.Properties.Settings.Default.MasterPath + StringLookup.Get(-259618996);
            LogBox.Text += StringLookup.Get(-259619882);
        } else {
            LogBox.Text += StringLookup.Get(-259619266) + Program.mainForm.ImageStore.folderTextBox.Text + StringLookup.Get(-259619314);
        }
        LogBox.Text += StringLookup.Get(-259619261) + file.FileName + StringLookup.Get(-259619984);
        int listStart = LogBox.Text.Length;
        for (int i = 0; i < Program.mainForm.ImageStore.entryNames.Count - 2; i++) {
            LogBox.Text += Program.mainForm.ImageStore.entryNames[i].ToString() + StringLookup.Get(-259619337);
        }
        try {
            LogBox.Text += Program.mainForm.ImageStore.entryNames[Program.mainForm.ImageStore.entryNames.Count - 2].ToString();
            LogBox.Text += StringLookup.Get(-259619331);
        } catch (System.Exception) {
        }
        try {
            LogBox.Text += Program.mainForm.ImageStore.entryNames[Program.mainForm.ImageStore.entryNames.Count - 1].ToString();
        } catch (System.Exception) {
        }
        int listEnd = LogBox.Text.Length;
        LogBox.Text += StringLookup.Get(-259619998);
        fieldListText = LogBox.Text.Substring(listStart, listEnd - listStart);
        for (int i = 0; i < Program.mainForm.ImageStore.entryNames.Count; i++) {
            string raw = file.Tag.GetType().GetField(names[i]).GetValue(file.Tag).ToString();
            string shown = Program.mainForm.SanitizeName(raw, 5, file.Tag.GetType().GetField(names[i]).FieldType == typeof(int));
            LogBox.Text += StringLookup.Get(-259602144) + (i + 1).ToString() + StringLookup.Get(-259619527) + shown + StringLookup.Get(-259620176) + Program.mainForm.ImageStore.entryNames[i].ToString() + StringLookup.Get(-259619468);
        }
        MarkLinks(mediaKind);
    }
    /// <summary>
    /// Styles every known link target in LogBox: the fixed StringLookup.Get(-259620221) text, the
    /// name list, the master path, and then, for the active kind, its category name, a
    /// kind-specific fixed text and its folder text. It also stores categoryName, which
    /// NavigateToLink compares against.
    /// </summary>
    private void MarkLinks(FileOperations.MediaKind kind) {
        MarkLink(StringLookup.Get(-259620221));
        MarkLink(fieldListText);
        // Marked whether or not the master path setting is in use; MarkLink changes nothing when
        // the text does not occur.
        MarkLink(FileOrg.Properties.Settings.Default.MasterPath);
        switch (kind) {
        // For a kind without a case, categoryName is left as it was.
        default:
            return;
        case FileOperations.MediaKind.Music:
            MarkLink(Program.mainForm.MusicStore.nameTextBox.Text);
            categoryName = Program.mainForm.MusicStore.nameTextBox.Text;
            MarkLink(StringLookup.Get(-259620111));
            MarkLink(Program.mainForm.MusicStore.folderTextBox.Text);
            return;
        case FileOperations.MediaKind.Image:
            MarkLink(Program.mainForm.ImageStore.nameTextBox.Text);
            categoryName = Program.mainForm.ImageStore.nameTextBox.Text;
            MarkLink(StringLookup.Get(-259620114));
            MarkLink(Program.mainForm.ImageStore.folderTextBox.Text);
            return;
        case FileOperations.MediaKind.Video:
            MarkLink(Program.mainForm.VideoStore.nameTextBox.Text);
            categoryName = Program.mainForm.VideoStore.nameTextBox.Text;
            MarkLink(StringLookup.Get(-259620149));
            MarkLink(Program.mainForm.VideoStore.folderTextBox.Text);
            return;
        case FileOperations.MediaKind.Other:
            MarkLink(Program.mainForm.Layouts.nameTextBox.Text);
            categoryName = Program.mainForm.Layouts.nameTextBox.Text;
            MarkLink(StringLookup.Get(-259620320));
            MarkLink(Program.mainForm.Layouts.folderTextBox.Text);
            return;
        }
    }
    /// <summary>
    /// Pointer movement over the path preview; all of the work happens in HighlightFieldAt.
    /// </summary>
    private void PreviewBox_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e) {
        HighlightFieldAt(mediaKind, sender, e);
    }
    /// <summary>
    /// Finds which field the pointer is over in PreviewBox by its color. It then selects and
    /// emphasizes the same entry in the active store's list box and list view, and shows a snapshot
    /// of that list view. It runs at most once per previewHoverTimer period.
    /// </summary>
    private void HighlightFieldAt(FileOperations.MediaKind kind, object sender, System.Windows.Forms.MouseEventArgs e) {
        switch (kind) {
        default:
            return;
        case FileOperations.MediaKind.Music:
            // Skipped while the timer is running. The timer is enabled at the end of each pass and
            // disabled by previewHoverTimer_Tick.
            if (!previewHoverTimer.Enabled) {
                // ExtractToken returns the path segment around the character under the pointer,
                // with the separators removed.
                string token = ExtractToken(PreviewBox.Text, PreviewBox.GetCharIndexFromPosition(e.Location));
                // Starting the search token.Length characters before the pointer reaches back to
                // the segment's start, since the pointer lies inside the segment. Find selects the
                // segment, so SelectionColor then reports its color.
                PreviewBox.Find(token, PreviewBox.GetCharIndexFromPosition(e.Location) - token.Length, PreviewBox.Text.Length, System.Windows.Forms.RichTextBoxFinds.None);
                // A color match gives the field index. A segment with no highlight color matches
                // none, and the lists stay as they were.
                for (int colorIndex = 0; colorIndex < HighlightColors.Length; colorIndex++) {
                    if (PreviewBox.SelectionColor == HighlightColors[colorIndex]) {
                        listSnapshotBox.Visible = true;
                        // The color index is used directly as the position in entryListBox and
                        // entryListView, so those lists must follow the order of the entry names.
                        Program.mainForm.MusicStore.entryListBox.SelectedIndex = colorIndex;
                        // The hovered entry gets its color in bold 10 point; every other item is
                        // reset to black regular 8 point, so only one item stands out.
                        for (int item = 0; item < Program.mainForm.MusicStore.entryListView.Items.Count; item++) {
                            if (colorIndex == item) {
                                Program.mainForm.MusicStore.entryListView.Items[item].ForeColor = HighlightColors[colorIndex];
                                Program.mainForm.MusicStore.entryListView.Items[item].Font = new System.Drawing.Font(Program.mainForm.MusicStore.entryListView.Items[item].Font.FontFamily, 10f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
                                Program.mainForm.MusicStore.entryListView.Items[item].Focused = true;
                                Program.mainForm.MusicStore.entryListView.Items[item].EnsureVisible();
                            } else {
                                Program.mainForm.MusicStore.entryListView.Items[item].ForeColor = System.Drawing.Color.Black;
                                Program.mainForm.MusicStore.entryListView.Items[item].Font = new System.Drawing.Font(Program.mainForm.MusicStore.entryListView.Items[item].Font.FontFamily, 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
                            }
                        }
                        // Snapshot of the whole list view at its current size. It is drawn after
                        // the restyling, so it shows the emphasis.
                        System.Drawing.Bitmap snapshot = new System.Drawing.Bitmap(Program.mainForm.MusicStore.entryListView.Width, Program.mainForm.MusicStore.entryListView.Height);
                        Program.mainForm.MusicStore.entryListView.DrawToBitmap(snapshot, new System.Drawing.Rectangle(0, 0, Program.mainForm.MusicStore.entryListView.Width, Program.mainForm.MusicStore.entryListView.Height));
                        // The previous snapshot is disposed before being replaced, so its GDI
                        // resources are released on each redraw rather than left to accumulate.
                        if (listSnapshotBox.Image != null) {
                            listSnapshotBox.Image.Dispose();
                        }
                        listSnapshotBox.Image = snapshot;
                        // The box takes the snapshot's height so the whole list image is visible.
                        listSnapshotBox.Height = snapshot.Height;
                    }
                }
                previewHoverTimer.Enabled = true;
            }
            return;
        // Same hover handling, against ImageStore.
        case FileOperations.MediaKind.Image:
            if (!previewHoverTimer.Enabled) {
                string token = ExtractToken(PreviewBox.Text, PreviewBox.GetCharIndexFromPosition(e.Location));
                PreviewBox.Find(token, PreviewBox.GetCharIndexFromPosition(e.Location) - token.Length, PreviewBox.Text.Length, System.Windows.Forms.RichTextBoxFinds.None);
                for (int colorIndex = 0; colorIndex < HighlightColors.Length; colorIndex++) {
                    if (PreviewBox.SelectionColor == HighlightColors[colorIndex]) {
                        listSnapshotBox.Visible = true;
                        Program.mainForm.ImageStore.entryListBox.SelectedIndex = colorIndex;
                        for (int item = 0; item < Program.mainForm.ImageStore.entryListView.Items.Count; item++) {
                            if (colorIndex == item) {
                                Program.mainForm.ImageStore.entryListView.Items[item].ForeColor = HighlightColors[colorIndex];
                                Program.mainForm.ImageStore.entryListView.Items[item].Font = new System.Drawing.Font(Program.mainForm.ImageStore.entryListView.Items[item].Font.FontFamily, 10f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
                                Program.mainForm.ImageStore.entryListView.Items[item].Focused = true;
                                Program.mainForm.ImageStore.entryListView.Items[item].EnsureVisible();
                            } else {
                                Program.mainForm.ImageStore.entryListView.Items[item].ForeColor = System.Drawing.Color.Black;
                                Program.mainForm.ImageStore.entryListView.Items[item].Font = new System.Drawing.Font(Program.mainForm.ImageStore.entryListView.Items[item].Font.FontFamily, 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
                            }
                        }
                        System.Drawing.Bitmap snapshot = new System.Drawing.Bitmap(Program.mainForm.ImageStore.entryListView.Width, Program.mainForm.ImageStore.entryListView.Height);
                        Program.mainForm.ImageStore.entryListView.DrawToBitmap(snapshot, new System.Drawing.Rectangle(0, 0, Program.mainForm.ImageStore.entryListView.Width, Program.mainForm.ImageStore.entryListView.Height));
                        if (listSnapshotBox.Image != null) {
                            listSnapshotBox.Image.Dispose();
                        }
                        listSnapshotBox.Image = snapshot;
                        listSnapshotBox.Height = snapshot.Height;
                    }
                }
                previewHoverTimer.Enabled = true;
            }
            return;
        // Same hover handling, against VideoStore.
        case FileOperations.MediaKind.Video:
            if (!previewHoverTimer.Enabled) {
                string token = ExtractToken(PreviewBox.Text, PreviewBox.GetCharIndexFromPosition(e.Location));
                PreviewBox.Find(token, PreviewBox.GetCharIndexFromPosition(e.Location) - token.Length, PreviewBox.Text.Length, System.Windows.Forms.RichTextBoxFinds.None);
                for (int colorIndex = 0; colorIndex < HighlightColors.Length; colorIndex++) {
                    if (PreviewBox.SelectionColor == HighlightColors[colorIndex]) {
                        listSnapshotBox.Visible = true;
                        Program.mainForm.VideoStore.entryListBox.SelectedIndex = colorIndex;
                        for (int item = 0; item < Program.mainForm.VideoStore.entryListView.Items.Count; item++) {
                            if (colorIndex == item) {
                                Program.mainForm.VideoStore.entryListView.Items[item].ForeColor = HighlightColors[colorIndex];
                                Program.mainForm.VideoStore.entryListView.Items[item].Font = new System.Drawing.Font(Program.mainForm.VideoStore.entryListView.Items[item].Font.FontFamily, 10f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
                                Program.mainForm.VideoStore.entryListView.Items[item].Focused = true;
                                Program.mainForm.VideoStore.entryListView.Items[item].EnsureVisible();
                            } else {
                                Program.mainForm.VideoStore.entryListView.Items[item].ForeColor = System.Drawing.Color.Black;
                                Program.mainForm.VideoStore.entryListView.Items[item].Font = new System.Drawing.Font(Program.mainForm.VideoStore.entryListView.Items[item].Font.FontFamily, 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
                            }
                        }
                        System.Drawing.Bitmap snapshot = new System.Drawing.Bitmap(Program.mainForm.VideoStore.entryListView.Width, Program.mainForm.VideoStore.entryListView.Height);
                        Program.mainForm.VideoStore.entryListView.DrawToBitmap(snapshot, new System.Drawing.Rectangle(0, 0, Program.mainForm.VideoStore.entryListView.Width, Program.mainForm.VideoStore.entryListView.Height));
                        if (listSnapshotBox.Image != null) {
                            listSnapshotBox.Image.Dispose();
                        }
                        listSnapshotBox.Image = snapshot;
                        listSnapshotBox.Height = snapshot.Height;
                    }
                }
                previewHoverTimer.Enabled = true;
            }
            return;
        // Same hover handling, against Layouts.
        case FileOperations.MediaKind.Other:
            if (!previewHoverTimer.Enabled) {
                string token = ExtractToken(PreviewBox.Text, PreviewBox.GetCharIndexFromPosition(e.Location));
                PreviewBox.Find(token, PreviewBox.GetCharIndexFromPosition(e.Location) - token.Length, PreviewBox.Text.Length, System.Windows.Forms.RichTextBoxFinds.None);
                for (int colorIndex = 0; colorIndex < HighlightColors.Length; colorIndex++) {
                    if (PreviewBox.SelectionColor == HighlightColors[colorIndex]) {
                        listSnapshotBox.Visible = true;
                        Program.mainForm.Layouts.entryListBox.SelectedIndex = colorIndex;
                        for (int item = 0; item < Program.mainForm.Layouts.entryListView.Items.Count; item++) {
                            if (colorIndex == item) {
                                Program.mainForm.Layouts.entryListView.Items[item].ForeColor = HighlightColors[colorIndex];
                                Program.mainForm.Layouts.entryListView.Items[item].Font = new System.Drawing.Font(Program.mainForm.Layouts.entryListView.Items[item].Font.FontFamily, 10f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
                                Program.mainForm.Layouts.entryListView.Items[item].Focused = true;
                                Program.mainForm.Layouts.entryListView.Items[item].EnsureVisible();
                            } else {
                                Program.mainForm.Layouts.entryListView.Items[item].ForeColor = System.Drawing.Color.Black;
                                Program.mainForm.Layouts.entryListView.Items[item].Font = new System.Drawing.Font(Program.mainForm.Layouts.entryListView.Items[item].Font.FontFamily, 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
                            }
                        }
                        System.Drawing.Bitmap snapshot = new System.Drawing.Bitmap(Program.mainForm.Layouts.entryListView.Width, Program.mainForm.Layouts.entryListView.Height);
                        Program.mainForm.Layouts.entryListView.DrawToBitmap(snapshot, new System.Drawing.Rectangle(0, 0, Program.mainForm.Layouts.entryListView.Width, Program.mainForm.Layouts.entryListView.Height));
                        if (listSnapshotBox.Image != null) {
                            listSnapshotBox.Image.Dispose();
                        }
                        listSnapshotBox.Image = snapshot;
                        listSnapshotBox.Height = snapshot.Height;
                    }
                }
                previewHoverTimer.Enabled = true;
            }
            return;
        }
    }
    private void LogBox_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e) {
        NavigateToLink(mediaKind, sender, e);
    }
    /// <summary>
    /// Acts on a click in LogBox only through hoveredLink. Each known link starts a highlight queue
    /// of main form controls and sets DialogResult to OK, which closes the form when it was opened
    /// with ShowDialog.
    /// </summary>
    private void NavigateToLink(FileOperations.MediaKind kind, object sender, System.Windows.Forms.MouseEventArgs e) {
        switch (kind) {
        default:
            return;
        case FileOperations.MediaKind.Music:
            // string.Empty means the last check found no link under the pointer.
            if (hoveredLink != string.Empty) {
                // These checks are separate ifs, not else-ifs. If two link texts are equal, for
                // example the category name and the folder text, both queues are started in turn.
                if (hoveredLink == StringLookup.Get(-259620221)) {
                    System.Collections.Generic.List<object> targets = new System.Collections.Generic.List<object>();
                    targets.Add(Program.mainForm.scanButton);
                    HighlightHelper.BeginHighlightQueue(targets);
                    base.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                // In the music case, the kind-specific fixed text leads to firstActionButton.
                if (hoveredLink == StringLookup.Get(-259620111)) {
                    System.Collections.Generic.List<object> targets = new System.Collections.Generic.List<object>();
                    targets.Add(Program.mainForm.firstActionButton);
                    HighlightHelper.BeginHighlightQueue(targets);
                    base.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                // For the category name, the action button is added to the list first and the name
                // box second.
                if (hoveredLink == categoryName) {
                    System.Collections.Generic.List<object> targets = new System.Collections.Generic.List<object>();
                    targets.Add(Program.mainForm.firstActionButton);
                    targets.Add(Program.mainForm.MusicStore.nameTextBox);
                    HighlightHelper.BeginHighlightQueue(targets);
                    base.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                // The master path leads to masterPathBox, whatever the kind.
                if (hoveredLink == FileOrg.Properties.Settings.Default.MasterPath) {
                    System.Collections.Generic.List<object> targets = new System.Collections.Generic.List<object>();
                    targets.Add(Program.mainForm.masterPathBox);
                    HighlightHelper.BeginHighlightQueue(targets);
                    base.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                // Clicking the joined name list leads to the action button and then the entry list
                // view.
                if (hoveredLink == fieldListText) {
                    System.Collections.Generic.List<object> targets = new System.Collections.Generic.List<object>();
                    targets.Add(Program.mainForm.firstActionButton);
                    targets.Add(Program.mainForm.MusicStore.entryListView);
                    HighlightHelper.BeginHighlightQueue(targets);
                    base.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                if (hoveredLink == Program.mainForm.MusicStore.folderTextBox.Text) {
                    System.Collections.Generic.List<object> targets = new System.Collections.Generic.List<object>();
                    targets.Add(Program.mainForm.firstActionButton);
                    targets.Add(Program.mainForm.MusicStore.folderTextBox);
                    HighlightHelper.BeginHighlightQueue(targets);
                    base.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
            }
            return;
        // The image kind uses imageProfileButton where the music kind uses firstActionButton.
        case FileOperations.MediaKind.Image:
            if (hoveredLink != string.Empty) {
                if (hoveredLink == StringLookup.Get(-259620221)) {
                    System.Collections.Generic.List<object> targets = new System.Collections.Generic.List<object>();
                    targets.Add(Program.mainForm.scanButton);
                    HighlightHelper.BeginHighlightQueue(targets);
                    base.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                if (hoveredLink == StringLookup.Get(-259620114)) {
                    System.Collections.Generic.List<object> targets = new System.Collections.Generic.List<object>();
                    targets.Add(Program.mainForm.imageProfileButton);
                    HighlightHelper.BeginHighlightQueue(targets);
                    base.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                if (hoveredLink == categoryName) {
                    System.Collections.Generic.List<object> targets = new System.Collections.Generic.List<object>();
                    targets.Add(Program.mainForm.imageProfileButton);
                    targets.Add(Program.mainForm.ImageStore.nameTextBox);
                    HighlightHelper.BeginHighlightQueue(targets);
                    base.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                if (hoveredLink == FileOrg.Properties.Settings.Default.MasterPath) {
                    System.Collections.Generic.List<object> targets = new System.Collections.Generic.List<object>();
                    targets.Add(Program.mainForm.masterPathBox);
                    HighlightHelper.BeginHighlightQueue(targets);
                    base.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                if (hoveredLink == fieldListText) {
                    System.Collections.Generic.List<object> targets = new System.Collections.Generic.List<object>();
                    targets.Add(Program.mainForm.imageProfileButton);
                    targets.Add(Program.mainForm.ImageStore.entryListView);
                    HighlightHelper.BeginHighlightQueue(targets);
                    base.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                if (hoveredLink == Program.mainForm.ImageStore.folderTextBox.Text) {
                    System.Collections.Generic.List<object> targets = new System.Collections.Generic.List<object>();
                    targets.Add(Program.mainForm.imageProfileButton);
                    targets.Add(Program.mainForm.ImageStore.folderTextBox);
                    HighlightHelper.BeginHighlightQueue(targets);
                    base.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
            }
            return;
        // The video kind uses secondActionButton.
        case FileOperations.MediaKind.Video:
            if (hoveredLink != string.Empty) {
                if (hoveredLink == StringLookup.Get(-259620221)) {
                    System.Collections.Generic.List<object> targets = new System.Collections.Generic.List<object>();
                    targets.Add(Program.mainForm.scanButton);
                    HighlightHelper.BeginHighlightQueue(targets);
                    base.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                if (hoveredLink == StringLookup.Get(-259620149)) {
                    System.Collections.Generic.List<object> targets = new System.Collections.Generic.List<object>();
                    targets.Add(Program.mainForm.secondActionButton);
                    HighlightHelper.BeginHighlightQueue(targets);
                    base.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                if (hoveredLink == categoryName) {
                    System.Collections.Generic.List<object> targets = new System.Collections.Generic.List<object>();
                    targets.Add(Program.mainForm.secondActionButton);
                    targets.Add(Program.mainForm.VideoStore.nameTextBox);
                    HighlightHelper.BeginHighlightQueue(targets);
                    base.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                if (hoveredLink == FileOrg.Properties.Settings.Default.MasterPath) {
                    System.Collections.Generic.List<object> targets = new System.Collections.Generic.List<object>();
                    targets.Add(Program.mainForm.masterPathBox);
                    HighlightHelper.BeginHighlightQueue(targets);
                    base.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                if (hoveredLink == fieldListText) {
                    System.Collections.Generic.List<object> targets = new System.Collections.Generic.List<object>();
                    targets.Add(Program.mainForm.secondActionButton);
                    targets.Add(Program.mainForm.VideoStore.entryListView);
                    HighlightHelper.BeginHighlightQueue(targets);
                    base.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                if (hoveredLink == Program.mainForm.VideoStore.folderTextBox.Text) {
                    System.Collections.Generic.List<object> targets = new System.Collections.Generic.List<object>();
                    targets.Add(Program.mainForm.secondActionButton);
                    targets.Add(Program.mainForm.VideoStore.folderTextBox);
                    HighlightHelper.BeginHighlightQueue(targets);
                    base.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
            }
            return;
        // The other kind uses otherProfileButton and the Layouts controls.
        case FileOperations.MediaKind.Other:
            if (hoveredLink != string.Empty) {
                if (hoveredLink == StringLookup.Get(-259620221)) {
                    System.Collections.Generic.List<object> targets = new System.Collections.Generic.List<object>();
                    targets.Add(Program.mainForm.scanButton);
                    HighlightHelper.BeginHighlightQueue(targets);
                    base.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                if (hoveredLink == StringLookup.Get(-259620320)) {
                    System.Collections.Generic.List<object> targets = new System.Collections.Generic.List<object>();
                    targets.Add(Program.mainForm.otherProfileButton);
                    HighlightHelper.BeginHighlightQueue(targets);
                    base.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                if (hoveredLink == categoryName) {
                    System.Collections.Generic.List<object> targets = new System.Collections.Generic.List<object>();
                    targets.Add(Program.mainForm.otherProfileButton);
                    targets.Add(Program.mainForm.Layouts.nameTextBox);
                    HighlightHelper.BeginHighlightQueue(targets);
                    base.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                if (hoveredLink == FileOrg.Properties.Settings.Default.MasterPath) {
                    System.Collections.Generic.List<object> targets = new System.Collections.Generic.List<object>();
                    targets.Add(Program.mainForm.masterPathBox);
                    HighlightHelper.BeginHighlightQueue(targets);
                    base.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                if (hoveredLink == fieldListText) {
                    System.Collections.Generic.List<object> targets = new System.Collections.Generic.List<object>();
                    targets.Add(Program.mainForm.otherProfileButton);
                    targets.Add(Program.mainForm.Layouts.entryListView);
                    HighlightHelper.BeginHighlightQueue(targets);
                    base.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                if (hoveredLink == Program.mainForm.Layouts.folderTextBox.Text) {
                    System.Collections.Generic.List<object> targets = new System.Collections.Generic.List<object>();
                    targets.Add(Program.mainForm.otherProfileButton);
                    targets.Add(Program.mainForm.Layouts.folderTextBox);
                    HighlightHelper.BeginHighlightQueue(targets);
                    base.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
            }
            return;
        }
    }
    /// <summary>
    /// Colors every whole-word occurrence of link in LogBox blue and underlined. The scan wraps to
    /// the start after the last match and stops once it would revisit the first one, so each
    /// occurrence is styled once.
    /// </summary>
    private void MarkLink(string link) {
        int position = 0;
        int firstPosition = 0;
        bool firstFound = false;
        while (true) {
            // An empty link counts as not found, so the loop ends on its first pass.
            int found = link == string.Empty ? -1 : LogBox.Find(link, position, LogBox.Text.Length, System.Windows.Forms.RichTextBoxFinds.WholeWord);
            // The next search begins one character past the match, and a miss wraps it back to 0.
            // With matches at 10 and 30 of length 4, the positions run 15, 35, then 0 after the
            // miss; the match at 10 is found again, gives 15, and the loop ends.
            position = found == -1 ? 0 : found + link.Length + 1;
            // Ends when the cursor returns to the position recorded after the first search. When
            // that first search misses, both values are 0 and the method returns at once.
            if (position == firstPosition) {
                return;
            }
            if (!firstFound) {
                firstPosition = position;
                firstFound = true;
            }
            // A miss after earlier matches only wraps the search; the next pass starts from 0.
            if (found == -1) {
                continue;
            }
            LogBox.Select(found, link.Length);
            LogBox.SelectionColor = System.Drawing.Color.Blue;
            // The underlined font is built from the selection's current font, so the family and
            // size stay the same.
            LogBox.SelectionFont = new System.Drawing.Font(LogBox.SelectionFont, System.Drawing.FontStyle.Underline);
        }
    }
    /// <summary>
    /// Sets DialogResult to OK, which closes the form when it is shown modally.
    /// </summary>
    private void OkButton_Click(object sender, System.EventArgs e) {
        base.DialogResult = System.Windows.Forms.DialogResult.OK;
    }
    /// <summary>
    /// Re-arms LogBox_MouseMove for its next check.
    /// </summary>
    private void logClickTimer_Tick(object sender, System.EventArgs e) {
        logClickTimer.Enabled = false;
    }
    /// <summary>
    /// Decides whether the pointer is over a link. It reads the text between
    /// StringLookup.Get(-259590064) delimiters around the pointer, finds that text near the
    /// pointer, and treats it as a link when the selection is the blue that MarkLink applies.
    /// logClickTimer throttles it.
    /// </summary>
    private void LogBox_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e) {
        if (!logClickTimer.Enabled) {
            try {
                string link = ExtractToken(LogBox.Text, LogBox.GetCharIndexFromPosition(e.Location), false);
                // The search window is the token length on either side of the pointer, which
                // covers the token when the pointer is inside it.
                int found = LogBox.Find(link, LogBox.GetCharIndexFromPosition(e.Location) - link.Length, LogBox.GetCharIndexFromPosition(e.Location) + link.Length, System.Windows.Forms.RichTextBoxFinds.None);
                // Blue is the marker MarkLink sets, so plain text gives the arrow cursor and
                // clears hoveredLink.
                if (found != -1 && LogBox.SelectionColor == System.Drawing.Color.Blue) {
                    LogBox.Cursor = System.Windows.Forms.Cursors.Hand;
                    hoveredLink = link;
                } else {
                    LogBox.Cursor = System.Windows.Forms.Cursors.Arrow;
                    hoveredLink = string.Empty;
                }
            } catch (System.Exception) {
                // ExtractToken throws when the character index falls outside the text, for example
                // over an empty LogBox; that case is treated as no link.
                LogBox.Cursor = System.Windows.Forms.Cursors.Arrow;
                hoveredLink = string.Empty;
            }
        }
        // Enabled after every move, whether or not the check above ran.
        logClickTimer.Enabled = true;
    }
    /// <summary>
    /// Re-arms HighlightFieldAt for its next pass.
    /// </summary>
    private void previewHoverTimer_Tick(object sender, System.EventArgs e) {
        previewHoverTimer.Enabled = false;
    }
    /// <summary>
    /// Returns the run of text around index bounded by the StringLookup.Get(-259604116) character,
    /// with that character removed. Writing it as S: for "xSabSy" and index 3, the left scan stops
    /// at 1 and the right scan at 4, so Substring(1, 3) is "Sab" and the result is "ab".
    /// </summary>
    public static string ExtractToken(string text, int index) {
        // Indexing first throws IndexOutOfRangeException for an index outside text, before any
        // scan begins.
        _ = text[index];
        // Without a separator to the left, the token starts at 0; without one to the right, it
        // runs to the end of the text.
        int start = 0;
        int end = text.Length;
        for (int i = index; i > 0; i--) {
            char current = text[i];
            // Convert.ToChar on a string needs exactly one character, so the looked-up separator
            // must be a single character.
            if (current == System.Convert.ToChar(StringLookup.Get(-259604116))) {
                start = i;
                break;
            }
        }
        // When index itself is a separator, both scans stop there and the token is empty.
        for (int i = index; i < text.Length; i++) {
            char current = text[i];
            if (current == System.Convert.ToChar(StringLookup.Get(-259604116))) {
                end = i;
                break;
            }
        }
        // Replace removes every separator, including the leading one kept by start.
        return text.Substring(start, end - start).Replace(StringLookup.Get(-259604116), string.Empty);
    }
    /// <summary>
    /// Same scan, using the StringLookup.Get(-259590064) delimiter that several BuildDetailText
    /// sentences end with. LogBox_MouseMove calls this overload.
    /// </summary>
    public static string ExtractToken(string text, int index, bool linkMode) {
        _ = text[index];
        int start = 0;
        int end = text.Length;
        for (int i = index; i > 0; i--) {
            char current = text[i];
            if (current == System.Convert.ToChar(StringLookup.Get(-259590064))) {
                start = i;
                break;
            }
        }
        for (int i = index; i < text.Length; i++) {
            char current = text[i];
            if (current == System.Convert.ToChar(StringLookup.Get(-259590064))) {
                end = i;
                break;
            }
        }
        return text.Substring(start, end - start).Replace(StringLookup.Get(-259590064), string.Empty);
    }
    private void PreviewBox_TextChanged(object sender, System.EventArgs e) {
    }
}
