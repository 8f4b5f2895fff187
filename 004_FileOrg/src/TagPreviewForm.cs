public sealed partial class TagPreviewForm : DevExpress.XtraEditors.XtraForm {
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.SimpleButton okButton;
    private System.Windows.Forms.PictureBox listSnapshotBox;
    private System.Windows.Forms.PictureBox statusPicture;
    public PropertyView TagPropertyGrid;
    public System.Windows.Forms.RichTextBox PreviewBox;
    private System.Windows.Forms.Timer previewHoverTimer;
    private System.Windows.Forms.PictureBox cornerPicture;
    private DevExpress.XtraEditors.LabelControl hintLabel;
    public System.Windows.Forms.RichTextBox LogBox;
    private System.Windows.Forms.Timer logClickTimer;
    private string fieldListText;
    private string categoryName;
    private FileOperations.MediaKind mediaKind;
    private string[] fieldNames;
    private string hoveredLink;
    public TagPreviewForm() {
        InitializeComponent();
    }
    public TagPreviewForm(object file, FileOperations.MediaKind kind) {
        InitializeComponent();
        listSnapshotBox.Visible = true;
        mediaKind = kind;
        switch (kind) {
        default:
            return;
        case FileOperations.MediaKind.Music: {
            MusicFile music = file as MusicFile;
            string[] names = new string[Program.mainForm.fl.amp.Count];
            Program.mainForm.fl.amp.CopyTo(names);
            fieldNames = names;
            if (FileOrg.Properties.Settings.Default.MasterPath_use) {
                PreviewBox.Text = Program.mainForm.lf(FileOrg.Properties.Settings.Default.MasterPath + StringLookup.atm(-259604116), file, names);
            } else {
                PreviewBox.Text = Program.mainForm.lf(Program.mainForm.fl.amt + StringLookup.atm(-259604116), file, names);
            }
            TagPropertyGrid.are((object)music.aks);
            int searchStart = 0;
            for (int i = 0; i < names.Length; i++) {
                string raw = music.aks.GetType().GetField(names[i]).GetValue(music.aks).ToString();
                string shown = Program.mainForm.lf(raw, 5, music.aks.GetType().GetField(names[i]).FieldType == typeof(int));
                if (shown == StringLookup.atm(-259602163) && Program.mainForm.jr.Checked) {
                    System.IO.DirectoryInfo folder = new System.IO.DirectoryInfo(music.akg);
                    shown = folder.Parent.Name;
                }
                searchStart = PreviewBox.Find(shown, searchStart, PreviewBox.Text.Length, System.Windows.Forms.RichTextBoxFinds.None) + shown.Length;
                PreviewBox.SelectionColor = HighlightColors[i];
            }
            if (Program.mainForm.fl.aot(music)) {
                statusPicture.Hide();
                AppendMusicSummary(music);
                return;
            }
            statusPicture.Show();
            BuildDetailText(music);
            return;
        }
        case FileOperations.MediaKind.Image: {
            FileOrg.ImageFile image = file as FileOrg.ImageFile;
            string[] names = new string[Program.mainForm.fk.amp.Count];
            Program.mainForm.fk.amp.CopyTo(names);
            fieldNames = names;
            if (FileOrg.Properties.Settings.Default.MasterPath_use) {
                PreviewBox.Text = Program.mainForm.lf(FileOrg.Properties.Settings.Default.MasterPath + StringLookup.atm(-259604116), file, names);
            } else {
                PreviewBox.Text = Program.mainForm.lf(Program.mainForm.fk.amt + StringLookup.atm(-259604116), file, names);
            }
            TagPropertyGrid.are((object)image.Tag);
            int searchStart = 0;
            for (int i = 0; i < names.Length; i++) {
                string raw = image.Tag.GetType().GetField(names[i]).GetValue(image.Tag).ToString();
                string shown = Program.mainForm.lf(raw, 5, image.Tag.GetType().GetField(names[i]).FieldType == typeof(int));
                if (shown == StringLookup.atm(-259602163) && Program.mainForm.jr.Checked) {
                    System.IO.DirectoryInfo folder = new System.IO.DirectoryInfo(image.akg);
                    shown = folder.Parent.Name;
                }
                searchStart = PreviewBox.Find(shown, searchStart, PreviewBox.Text.Length, System.Windows.Forms.RichTextBoxFinds.None) + shown.Length;
                PreviewBox.SelectionColor = HighlightColors[i];
            }
            if (Program.mainForm.fk.aot(image)) {
                statusPicture.Hide();
                AppendImageSummary(image);
                return;
            }
            statusPicture.Show();
            BuildDetailText(image);
            return;
        }
        case FileOperations.MediaKind.Video: {
            VideoFile video = file as VideoFile;
            string[] names = new string[Program.mainForm.fj.amp.Count];
            Program.mainForm.fj.amp.CopyTo(names);
            fieldNames = names;
            if (FileOrg.Properties.Settings.Default.MasterPath_use) {
                PreviewBox.Text = Program.mainForm.lf(FileOrg.Properties.Settings.Default.MasterPath + StringLookup.atm(-259604116), file, names);
            } else {
                PreviewBox.Text = Program.mainForm.lf(Program.mainForm.fj.amt + StringLookup.atm(-259604116), file, names);
            }
            TagPropertyGrid.are((object)video.akn);
            int searchStart = 0;
            for (int i = 0; i < names.Length; i++) {
                string raw = video.akn.GetType().GetField(names[i]).GetValue(video.akn).ToString();
                string shown = Program.mainForm.lf(raw, 5, video.akn.GetType().GetField(names[i]).FieldType == typeof(int));
                if (shown == StringLookup.atm(-259602163) && Program.mainForm.jr.Checked) {
                    System.IO.DirectoryInfo folder = new System.IO.DirectoryInfo(video.akg);
                    shown = folder.Parent.Name;
                }
                searchStart = PreviewBox.Find(shown, searchStart, PreviewBox.Text.Length, System.Windows.Forms.RichTextBoxFinds.None) + shown.Length;
                PreviewBox.SelectionColor = HighlightColors[i];
            }
            if (Program.mainForm.fj.aot(video)) {
                statusPicture.Hide();
                AppendVideoSummary(video);
                return;
            }
            statusPicture.Show();
            BuildDetailText(video);
            return;
        }
        case FileOperations.MediaKind.Other: {
            FileTagLoader other = file as FileTagLoader;
            string[] names = new string[Program.mainForm.fi.amp.Count];
            Program.mainForm.fi.amp.CopyTo(names);
            fieldNames = names;
            if (FileOrg.Properties.Settings.Default.MasterPath_use) {
                PreviewBox.Text = Program.mainForm.lf(FileOrg.Properties.Settings.Default.MasterPath + StringLookup.atm(-259604116), file, names);
            } else {
                PreviewBox.Text = Program.mainForm.lf(Program.mainForm.fi.amt + StringLookup.atm(-259604116), file, names);
            }
            TagPropertyGrid.are((object)other.Tag);
            int searchStart = 0;
            for (int i = 0; i < names.Length; i++) {
                string raw = other.Tag.GetType().GetField(names[i]).GetValue(other.Tag).ToString();
                string shown = Program.mainForm.lf(raw, 5, other.Tag.GetType().GetField(names[i]).FieldType == typeof(int));
                if (shown == StringLookup.atm(-259602163) && Program.mainForm.jr.Checked) {
                    System.IO.DirectoryInfo folder = new System.IO.DirectoryInfo(other.akg);
                    shown = folder.Parent.Name;
                }
                searchStart = PreviewBox.Find(shown, searchStart, PreviewBox.Text.Length, System.Windows.Forms.RichTextBoxFinds.None) + shown.Length;
                PreviewBox.SelectionColor = HighlightColors[i];
            }
            if (Program.mainForm.fi.aot(other)) {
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
    public static System.Drawing.Color[] HighlightColors = new System.Drawing.Color[]{System.Drawing.Color.Blue, System.Drawing.Color.Red, System.Drawing.Color.Green, System.Drawing.Color.Turquoise, System.Drawing.Color.SteelBlue};
    public string BuildDetailText(MusicFile file) {
        string text = string.Empty;
        text = text + StringLookup.atm(-259589957) + file.akh + StringLookup.atm(-259589999);
        System.Type criteriaType = AppState.aqd;
        if (criteriaType == typeof(int)) {
            AppState.Criteria.FilterSettings intCriteria = AppState.aqc as AppState.Criteria.FilterSettings;
            if (intCriteria.useBetween) {
                text = text + StringLookup.atm(-259589920) + AppState.aqb + StringLookup.atm(-259589930) + typeof(MusicFile.MusicTag).GetField(AppState.aqb.ToString()).GetValue(file.aks).ToString() + StringLookup.atm(-259589924) + intCriteria.betweenStart + StringLookup.atm(-259590085) + intCriteria.betweenEnd;
            } else {
                string comparison = string.Empty;
                switch (intCriteria.alamat) {
                case 2:
                    comparison = StringLookup.atm(-259590107);
                    break;
                case 1:
                    comparison = StringLookup.atm(-259590117);
                    break;
                case 0:
                    comparison = StringLookup.atm(-259590140);
                    break;
                }
                text = text + StringLookup.atm(-259589920) + AppState.aqb + StringLookup.atm(-259589930) + typeof(MusicFile.MusicTag).GetField(AppState.aqb.ToString()).GetValue(file.aks).ToString() + StringLookup.atm(-259590023) + comparison + StringLookup.atm(-259590039) + intCriteria.of + StringLookup.atm(-259590064);
            }
        }
        if (criteriaType == typeof(string)) {
            AppState.Criteria._String stringCriteria = AppState.aqc as AppState.Criteria._String;
            if (stringCriteria.contain) {
                text = text + StringLookup.atm(-259589920) + AppState.aqb + StringLookup.atm(-259589930) + typeof(MusicFile.MusicTag).GetField(AppState.aqb.ToString()).GetValue(file.aks).ToString() + StringLookup.atm(-259590056) + stringCriteria.contain_String + StringLookup.atm(-259590064);
            } else if (stringCriteria.unknow) {
                text = text + StringLookup.atm(-259589920) + AppState.aqb + StringLookup.atm(-259589930) + typeof(MusicFile.MusicTag).GetField(AppState.aqb.ToString()).GetValue(file.aks).ToString() + StringLookup.atm(-259618886);
            }
        }
        if (criteriaType == typeof(bool)) {
            AppState.Criteria._Bool boolCriteria = AppState.aqc as AppState.Criteria._Bool;
            text = text + StringLookup.atm(-259589920) + boolCriteria.propertName + StringLookup.atm(-259589930) + typeof(MusicFile.MusicTag).GetField(AppState.aqb.ToString()).GetValue(file.aks).ToString() + StringLookup.atm(-259618897);
        }
        if (criteriaType == typeof(System.DateTime)) {
            AppState.Criteria._DateTime dateCriteria = AppState.aqc as AppState.Criteria._DateTime;
            if (dateCriteria.useBetween) {
                text = text + StringLookup.atm(-259589920) + AppState.aqb + StringLookup.atm(-259589930) + typeof(MusicFile.MusicTag).GetField(AppState.aqb.ToString()).GetValue(file.aks).ToString() + StringLookup.atm(-259589924) + dateCriteria.betweenStart + StringLookup.atm(-259590085) + dateCriteria.betweenEnd;
            } else {
                string comparison = string.Empty;
                switch (dateCriteria.alamat) {
                case 2:
                    comparison = StringLookup.atm(-259590107);
                    break;
                case 1:
                    comparison = StringLookup.atm(-259590117);
                    break;
                case 0:
                    comparison = StringLookup.atm(-259590140);
                    break;
                }
                text = text + StringLookup.atm(-259589920) + AppState.aqb + StringLookup.atm(-259589930) + typeof(MusicFile.MusicTag).GetField(AppState.aqb.ToString()).GetValue(file.aks).ToString() + StringLookup.atm(-259590023) + comparison + StringLookup.atm(-259590039) + dateCriteria.of + StringLookup.atm(-259590064);
            }
        }
        LogBox.Text = text;
        return text;
    }
    public string BuildDetailText(FileOrg.ImageFile file) {
        string text = string.Empty;
        text = text + StringLookup.atm(-259589957) + file.akh + StringLookup.atm(-259589999);
        System.Type criteriaType = AppState.aqd;
        if (criteriaType == typeof(int)) {
            AppState.Criteria.FilterSettings intCriteria = AppState.aqc as AppState.Criteria.FilterSettings;
            if (intCriteria.useBetween) {
                text = text + StringLookup.atm(-259589920) + AppState.aqb + StringLookup.atm(-259589930) + typeof(FileOrg.ImageFile.ImageTag).GetField(AppState.aqb.ToString()).GetValue(file.Tag).ToString() + StringLookup.atm(-259589924) + intCriteria.betweenStart + StringLookup.atm(-259590085) + intCriteria.betweenEnd;
            } else {
                string comparison = string.Empty;
                switch (intCriteria.alamat) {
                case 2:
                    comparison = StringLookup.atm(-259590107);
                    break;
                case 1:
                    comparison = StringLookup.atm(-259590117);
                    break;
                case 0:
                    comparison = StringLookup.atm(-259590140);
                    break;
                }
                text = text + StringLookup.atm(-259589920) + AppState.aqb + StringLookup.atm(-259589930) + typeof(FileOrg.ImageFile.ImageTag).GetField(AppState.aqb.ToString()).GetValue(file.Tag).ToString() + StringLookup.atm(-259590023) + comparison + StringLookup.atm(-259590039) + intCriteria.of + StringLookup.atm(-259590064);
            }
        }
        if (criteriaType == typeof(string)) {
            AppState.Criteria._String stringCriteria = AppState.aqc as AppState.Criteria._String;
            if (stringCriteria.contain) {
                text = text + StringLookup.atm(-259589920) + AppState.aqb + StringLookup.atm(-259589930) + typeof(FileOrg.ImageFile.ImageTag).GetField(AppState.aqb.ToString()).GetValue(file.Tag).ToString() + StringLookup.atm(-259590056) + stringCriteria.contain_String + StringLookup.atm(-259590064);
            } else if (stringCriteria.unknow) {
                text = text + StringLookup.atm(-259589920) + AppState.aqb + StringLookup.atm(-259589930) + typeof(FileOrg.ImageFile.ImageTag).GetField(AppState.aqb.ToString()).GetValue(file.Tag).ToString() + StringLookup.atm(-259618886);
            }
        }
        if (criteriaType == typeof(bool)) {
            AppState.Criteria._Bool boolCriteria = AppState.aqc as AppState.Criteria._Bool;
            text = text + StringLookup.atm(-259589920) + boolCriteria.propertName + StringLookup.atm(-259589930) + typeof(FileOrg.ImageFile.ImageTag).GetField(AppState.aqb.ToString()).GetValue(file.Tag).ToString() + StringLookup.atm(-259618897);
        }
        if (criteriaType == typeof(System.DateTime)) {
            AppState.Criteria._DateTime dateCriteria = AppState.aqc as AppState.Criteria._DateTime;
            if (dateCriteria.useBetween) {
                text = text + StringLookup.atm(-259589920) + AppState.aqb + StringLookup.atm(-259589930) + typeof(FileOrg.ImageFile.ImageTag).GetField(AppState.aqb.ToString()).GetValue(file.Tag).ToString() + StringLookup.atm(-259589924) + dateCriteria.betweenStart + StringLookup.atm(-259590085) + dateCriteria.betweenEnd;
            } else {
                string comparison = string.Empty;
                switch (dateCriteria.alamat) {
                case 2:
                    comparison = StringLookup.atm(-259590107);
                    break;
                case 1:
                    comparison = StringLookup.atm(-259590117);
                    break;
                case 0:
                    comparison = StringLookup.atm(-259590140);
                    break;
                }
                text = text + StringLookup.atm(-259589920) + AppState.aqb + StringLookup.atm(-259589930) + typeof(FileOrg.ImageFile.ImageTag).GetField(AppState.aqb.ToString()).GetValue(file.Tag).ToString() + StringLookup.atm(-259590023) + comparison + StringLookup.atm(-259590039) + dateCriteria.of + StringLookup.atm(-259590064);
            }
        }
        LogBox.Text = text;
        return text;
    }
    public string BuildDetailText(FileTagLoader file) {
        string text = string.Empty;
        text = text + StringLookup.atm(-259589957) + file.akh + StringLookup.atm(-259589999);
        System.Type criteriaType = AppState.aqd;
        if (criteriaType == typeof(int)) {
            AppState.Criteria.FilterSettings intCriteria = AppState.aqc as AppState.Criteria.FilterSettings;
            if (intCriteria.useBetween) {
                text = text + StringLookup.atm(-259589920) + AppState.aqb + StringLookup.atm(-259589930) + typeof(FileTagLoader.OtherTag).GetField(AppState.aqb.ToString()).GetValue(file.Tag).ToString() + StringLookup.atm(-259589924) + intCriteria.betweenStart + StringLookup.atm(-259590085) + intCriteria.betweenEnd;
            } else {
                string comparison = string.Empty;
                switch (intCriteria.alamat) {
                case 2:
                    comparison = StringLookup.atm(-259590107);
                    break;
                case 1:
                    comparison = StringLookup.atm(-259590117);
                    break;
                case 0:
                    comparison = StringLookup.atm(-259590140);
                    break;
                }
                text = text + StringLookup.atm(-259589920) + AppState.aqb + StringLookup.atm(-259589930) + typeof(FileTagLoader.OtherTag).GetField(AppState.aqb.ToString()).GetValue(file.Tag).ToString() + StringLookup.atm(-259590023) + comparison + StringLookup.atm(-259590039) + intCriteria.of + StringLookup.atm(-259590064);
            }
        }
        if (criteriaType == typeof(string)) {
            AppState.Criteria._String stringCriteria = AppState.aqc as AppState.Criteria._String;
            if (stringCriteria.contain) {
                text = text + StringLookup.atm(-259589920) + AppState.aqb + StringLookup.atm(-259589930) + typeof(FileTagLoader.OtherTag).GetField(AppState.aqb.ToString()).GetValue(file.Tag).ToString() + StringLookup.atm(-259590056) + stringCriteria.contain_String + StringLookup.atm(-259590064);
            } else if (stringCriteria.unknow) {
                text = text + StringLookup.atm(-259589920) + AppState.aqb + StringLookup.atm(-259589930) + typeof(FileTagLoader.OtherTag).GetField(AppState.aqb.ToString()).GetValue(file.Tag).ToString() + StringLookup.atm(-259618886);
            }
        }
        if (criteriaType == typeof(bool)) {
            AppState.Criteria._Bool boolCriteria = AppState.aqc as AppState.Criteria._Bool;
            text = text + StringLookup.atm(-259589920) + boolCriteria.propertName + StringLookup.atm(-259589930) + typeof(FileTagLoader.OtherTag).GetField(AppState.aqb.ToString()).GetValue(file.Tag).ToString() + StringLookup.atm(-259618897);
        }
        if (criteriaType == typeof(System.DateTime)) {
            AppState.Criteria._DateTime dateCriteria = AppState.aqc as AppState.Criteria._DateTime;
            if (dateCriteria.useBetween) {
                text = text + StringLookup.atm(-259589920) + AppState.aqb + StringLookup.atm(-259589930) + typeof(FileTagLoader.OtherTag).GetField(AppState.aqb.ToString()).GetValue(file.Tag).ToString() + StringLookup.atm(-259589924) + dateCriteria.betweenStart + StringLookup.atm(-259590085) + dateCriteria.betweenEnd;
            } else {
                string comparison = string.Empty;
                switch (dateCriteria.alamat) {
                case 2:
                    comparison = StringLookup.atm(-259590107);
                    break;
                case 1:
                    comparison = StringLookup.atm(-259590117);
                    break;
                case 0:
                    comparison = StringLookup.atm(-259590140);
                    break;
                }
                text = text + StringLookup.atm(-259589920) + AppState.aqb + StringLookup.atm(-259589930) + typeof(FileTagLoader.OtherTag).GetField(AppState.aqb.ToString()).GetValue(file.Tag).ToString() + StringLookup.atm(-259590023) + comparison + StringLookup.atm(-259590039) + dateCriteria.of + StringLookup.atm(-259590064);
            }
        }
        LogBox.Text = text;
        return text;
    }
    public string BuildDetailText(VideoFile file) {
        string text = string.Empty;
        text = text + StringLookup.atm(-259589957) + file.akh + StringLookup.atm(-259589999);
        System.Type criteriaType = AppState.aqd;
        if (criteriaType == typeof(int)) {
            AppState.Criteria.FilterSettings intCriteria = AppState.aqc as AppState.Criteria.FilterSettings;
            if (intCriteria.useBetween) {
                text = text + StringLookup.atm(-259589920) + AppState.aqb + StringLookup.atm(-259589930) + typeof(VideoFile.VideoTag).GetField(AppState.aqb.ToString()).GetValue(file.akn).ToString() + StringLookup.atm(-259589924) + intCriteria.betweenStart + StringLookup.atm(-259590085) + intCriteria.betweenEnd;
            } else {
                string comparison = string.Empty;
                switch (intCriteria.alamat) {
                case 2:
                    comparison = StringLookup.atm(-259590107);
                    break;
                case 1:
                    comparison = StringLookup.atm(-259590117);
                    break;
                case 0:
                    comparison = StringLookup.atm(-259590140);
                    break;
                }
                text = text + StringLookup.atm(-259589920) + AppState.aqb + StringLookup.atm(-259589930) + typeof(VideoFile.VideoTag).GetField(AppState.aqb.ToString()).GetValue(file.akn).ToString() + StringLookup.atm(-259590023) + comparison + StringLookup.atm(-259590039) + intCriteria.of + StringLookup.atm(-259590064);
            }
        }
        if (criteriaType == typeof(string)) {
            AppState.Criteria._String stringCriteria = AppState.aqc as AppState.Criteria._String;
            if (stringCriteria.contain) {
                text = text + StringLookup.atm(-259589920) + AppState.aqb + StringLookup.atm(-259589930) + typeof(VideoFile.VideoTag).GetField(AppState.aqb.ToString()).GetValue(file.akn).ToString() + StringLookup.atm(-259590056) + stringCriteria.contain_String + StringLookup.atm(-259590064);
            } else if (stringCriteria.unknow) {
                text = text + StringLookup.atm(-259589920) + AppState.aqb + StringLookup.atm(-259589930) + typeof(VideoFile.VideoTag).GetField(AppState.aqb.ToString()).GetValue(file.akn).ToString() + StringLookup.atm(-259618886);
            }
        }
        if (criteriaType == typeof(bool)) {
            AppState.Criteria._Bool boolCriteria = AppState.aqc as AppState.Criteria._Bool;
            text = text + StringLookup.atm(-259589920) + boolCriteria.propertName + StringLookup.atm(-259589930) + typeof(VideoFile.VideoTag).GetField(AppState.aqb.ToString()).GetValue(file.akn).ToString() + StringLookup.atm(-259618897);
        }
        if (criteriaType == typeof(System.DateTime)) {
            AppState.Criteria._DateTime dateCriteria = AppState.aqc as AppState.Criteria._DateTime;
            if (dateCriteria.useBetween) {
                text = text + StringLookup.atm(-259589920) + AppState.aqb + StringLookup.atm(-259589930) + typeof(VideoFile.VideoTag).GetField(AppState.aqb.ToString()).GetValue(file.akn).ToString() + StringLookup.atm(-259589924) + dateCriteria.betweenStart + StringLookup.atm(-259590085) + dateCriteria.betweenEnd;
            } else {
                string comparison = string.Empty;
                switch (dateCriteria.alamat) {
                case 2:
                    comparison = StringLookup.atm(-259590107);
                    break;
                case 1:
                    comparison = StringLookup.atm(-259590117);
                    break;
                case 0:
                    comparison = StringLookup.atm(-259590140);
                    break;
                }
                text = text + StringLookup.atm(-259589920) + AppState.aqb + StringLookup.atm(-259589930) + typeof(VideoFile.VideoTag).GetField(AppState.aqb.ToString()).GetValue(file.akn).ToString() + StringLookup.atm(-259590023) + comparison + StringLookup.atm(-259590039) + dateCriteria.of + StringLookup.atm(-259590064);
            }
        }
        LogBox.Text = text;
        return text;
    }
    private void AppendMusicSummary(MusicFile file) {
        string[] names = new string[Program.mainForm.fl.amp.Count];
        Program.mainForm.fl.amp.CopyTo(names);
        LogBox.Text += StringLookup.atm(-259618941);
        LogBox.Text += StringLookup.atm(-259618880) + Program.mainForm.fl.ana.Text + StringLookup.atm(-259619009);
        if (FileOrg.Properties.Settings.Default.MasterPath_use) {
            LogBox.Text += StringLookup.atm(-259619067) + FileOrg.Properties.Settings.Default.MasterPath + StringLookup.atm(-259618996);
            LogBox.Text += StringLookup.atm(-259619172);
        } else {
            LogBox.Text += StringLookup.atm(-259619266) + Program.mainForm.fl.anr.Text + StringLookup.atm(-259619314);
        }
        LogBox.Text += StringLookup.atm(-259619261) + file.akh + StringLookup.atm(-259619445);
        int listStart = LogBox.Text.Length;
        for (int i = 0; i < Program.mainForm.fl.amp.Count - 2; i++) {
            LogBox.Text += Program.mainForm.fl.amp[i].ToString() + StringLookup.atm(-259619337);
        }
        try {
            LogBox.Text += Program.mainForm.fl.amp[Program.mainForm.fl.amp.Count - 2].ToString();
            LogBox.Text += StringLookup.atm(-259619331);
        } catch (System.Exception) {
        }
        try {
            LogBox.Text += Program.mainForm.fl.amp[Program.mainForm.fl.amp.Count - 1].ToString();
        } catch (System.Exception) {
        }
        int listEnd = LogBox.Text.Length;
        LogBox.Text += StringLookup.atm(-259619351);
        fieldListText = LogBox.Text.Substring(listStart, listEnd - listStart);
        for (int i = 0; i < Program.mainForm.fl.amp.Count; i++) {
            string raw = file.aks.GetType().GetField(names[i]).GetValue(file.aks).ToString();
            string shown = Program.mainForm.lf(raw, 5, file.aks.GetType().GetField(names[i]).FieldType == typeof(int));
            LogBox.Text += StringLookup.atm(-259602144) + (i + 1).ToString() + StringLookup.atm(-259619527) + shown + StringLookup.atm(-259619543) + Program.mainForm.fl.amp[i].ToString() + StringLookup.atm(-259619468);
        }
        MarkLinks(mediaKind);
    }
    private void AppendOtherSummary(FileTagLoader file) {
        string[] names = new string[Program.mainForm.fi.amp.Count];
        Program.mainForm.fi.amp.CopyTo(names);
        LogBox.Text += StringLookup.atm(-259618941);
        LogBox.Text += StringLookup.atm(-259618880) + Program.mainForm.fi.ana.Text + StringLookup.atm(-259619486);
        if (FileOrg.Properties.Settings.Default.MasterPath_use) {
            LogBox.Text += StringLookup.atm(-259619067) + FileOrg.Properties.Settings.Default.MasterPath + StringLookup.atm(-259618996);
            LogBox.Text += StringLookup.atm(-259619512);
        } else {
            LogBox.Text += StringLookup.atm(-259619266) + Program.mainForm.fi.anr.Text + StringLookup.atm(-259619314);
        }
        LogBox.Text += StringLookup.atm(-259619261) + file.akh + StringLookup.atm(-259619445);
        int listStart = LogBox.Text.Length;
        for (int i = 0; i < Program.mainForm.fi.amp.Count - 2; i++) {
            LogBox.Text += Program.mainForm.fi.amp[i].ToString() + StringLookup.atm(-259619337);
        }
        try {
            LogBox.Text += Program.mainForm.fi.amp[Program.mainForm.fi.amp.Count - 2].ToString();
            LogBox.Text += StringLookup.atm(-259619331);
        } catch (System.Exception) {
        }
        try {
            LogBox.Text += Program.mainForm.fi.amp[Program.mainForm.fi.amp.Count - 1].ToString();
        } catch (System.Exception) {
        }
        int listEnd = LogBox.Text.Length;
        LogBox.Text += StringLookup.atm(-259619351);
        fieldListText = LogBox.Text.Substring(listStart, listEnd - listStart);
        for (int i = 0; i < Program.mainForm.fi.amp.Count; i++) {
            string raw = file.Tag.GetType().GetField(names[i]).GetValue(file.Tag).ToString();
            string shown = Program.mainForm.lf(raw, 5, file.Tag.GetType().GetField(names[i]).FieldType == typeof(int));
            LogBox.Text += StringLookup.atm(-259602144) + (i + 1).ToString() + StringLookup.atm(-259619527) + shown + StringLookup.atm(-259619606) + Program.mainForm.fi.amp[i].ToString() + StringLookup.atm(-259619468);
        }
        MarkLinks(mediaKind);
    }
    private void AppendVideoSummary(VideoFile file) {
        string[] names = new string[Program.mainForm.fj.amp.Count];
        Program.mainForm.fj.amp.CopyTo(names);
        LogBox.Text += StringLookup.atm(-259618941);
        LogBox.Text += StringLookup.atm(-259618880) + Program.mainForm.fj.ana.Text + StringLookup.atm(-259619787);
        if (FileOrg.Properties.Settings.Default.MasterPath_use) {
            LogBox.Text += StringLookup.atm(-259619067) + FileOrg.Properties.Settings.Default.MasterPath + StringLookup.atm(-259618996);
            LogBox.Text += StringLookup.atm(-259619837);
        } else {
            LogBox.Text += StringLookup.atm(-259619266) + Program.mainForm.fj.anr.Text + StringLookup.atm(-259619314);
        }
        LogBox.Text += StringLookup.atm(-259619261) + file.akh + StringLookup.atm(-259619445);
        int listStart = LogBox.Text.Length;
        for (int i = 0; i < Program.mainForm.fj.amp.Count - 2; i++) {
            LogBox.Text += Program.mainForm.fj.amp[i].ToString() + StringLookup.atm(-259619337);
        }
        try {
            LogBox.Text += Program.mainForm.fj.amp[Program.mainForm.fj.amp.Count - 2].ToString();
            LogBox.Text += StringLookup.atm(-259619331);
        } catch (System.Exception) {
        }
        try {
            LogBox.Text += Program.mainForm.fj.amp[Program.mainForm.fj.amp.Count - 1].ToString();
        } catch (System.Exception) {
        }
        int listEnd = LogBox.Text.Length;
        LogBox.Text += StringLookup.atm(-259619351);
        fieldListText = LogBox.Text.Substring(listStart, listEnd - listStart);
        for (int i = 0; i < Program.mainForm.fj.amp.Count; i++) {
            string raw = file.akn.GetType().GetField(names[i]).GetValue(file.akn).ToString();
            string shown = Program.mainForm.lf(raw, 5, file.akn.GetType().GetField(names[i]).FieldType == typeof(int));
            LogBox.Text += StringLookup.atm(-259602144) + (i + 1).ToString() + StringLookup.atm(-259619527) + shown + StringLookup.atm(-259619907) + Program.mainForm.fj.amp[i].ToString() + StringLookup.atm(-259619468);
        }
        MarkLinks(mediaKind);
    }
    private void AppendImageSummary(FileOrg.ImageFile file) {
        string[] names = new string[Program.mainForm.fk.amp.Count];
        Program.mainForm.fk.amp.CopyTo(names);
        LogBox.Text += StringLookup.atm(-259618941);
        LogBox.Text += StringLookup.atm(-259618880) + Program.mainForm.fk.ana.Text + StringLookup.atm(-259619960);
        if (FileOrg.Properties.Settings.Default.MasterPath_use) {
            LogBox.Text += StringLookup.atm(-259619067) + FileOrg.Properties.Settings.Default.MasterPath + StringLookup.atm(-259618996);
            LogBox.Text += StringLookup.atm(-259619882);
        } else {
            LogBox.Text += StringLookup.atm(-259619266) + Program.mainForm.fk.anr.Text + StringLookup.atm(-259619314);
        }
        LogBox.Text += StringLookup.atm(-259619261) + file.akh + StringLookup.atm(-259619984);
        int listStart = LogBox.Text.Length;
        for (int i = 0; i < Program.mainForm.fk.amp.Count - 2; i++) {
            LogBox.Text += Program.mainForm.fk.amp[i].ToString() + StringLookup.atm(-259619337);
        }
        try {
            LogBox.Text += Program.mainForm.fk.amp[Program.mainForm.fk.amp.Count - 2].ToString();
            LogBox.Text += StringLookup.atm(-259619331);
        } catch (System.Exception) {
        }
        try {
            LogBox.Text += Program.mainForm.fk.amp[Program.mainForm.fk.amp.Count - 1].ToString();
        } catch (System.Exception) {
        }
        int listEnd = LogBox.Text.Length;
        LogBox.Text += StringLookup.atm(-259619998);
        fieldListText = LogBox.Text.Substring(listStart, listEnd - listStart);
        for (int i = 0; i < Program.mainForm.fk.amp.Count; i++) {
            string raw = file.Tag.GetType().GetField(names[i]).GetValue(file.Tag).ToString();
            string shown = Program.mainForm.lf(raw, 5, file.Tag.GetType().GetField(names[i]).FieldType == typeof(int));
            LogBox.Text += StringLookup.atm(-259602144) + (i + 1).ToString() + StringLookup.atm(-259619527) + shown + StringLookup.atm(-259620176) + Program.mainForm.fk.amp[i].ToString() + StringLookup.atm(-259619468);
        }
        MarkLinks(mediaKind);
    }
    private void MarkLinks(FileOperations.MediaKind kind) {
        MarkLink(StringLookup.atm(-259620221));
        MarkLink(fieldListText);
        MarkLink(FileOrg.Properties.Settings.Default.MasterPath);
        switch (kind) {
        default:
            return;
        case FileOperations.MediaKind.Music:
            MarkLink(Program.mainForm.fl.ana.Text);
            categoryName = Program.mainForm.fl.ana.Text;
            MarkLink(StringLookup.atm(-259620111));
            MarkLink(Program.mainForm.fl.anr.Text);
            return;
        case FileOperations.MediaKind.Image:
            MarkLink(Program.mainForm.fk.ana.Text);
            categoryName = Program.mainForm.fk.ana.Text;
            MarkLink(StringLookup.atm(-259620114));
            MarkLink(Program.mainForm.fk.anr.Text);
            return;
        case FileOperations.MediaKind.Video:
            MarkLink(Program.mainForm.fj.ana.Text);
            categoryName = Program.mainForm.fj.ana.Text;
            MarkLink(StringLookup.atm(-259620149));
            MarkLink(Program.mainForm.fj.anr.Text);
            return;
        case FileOperations.MediaKind.Other:
            MarkLink(Program.mainForm.fi.ana.Text);
            categoryName = Program.mainForm.fi.ana.Text;
            MarkLink(StringLookup.atm(-259620320));
            MarkLink(Program.mainForm.fi.anr.Text);
            return;
        }
    }
    private void PreviewBox_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e) {
        HighlightFieldAt(mediaKind, sender, e);
    }
    private void HighlightFieldAt(FileOperations.MediaKind kind, object sender, System.Windows.Forms.MouseEventArgs e) {
        switch (kind) {
        default:
            return;
        case FileOperations.MediaKind.Music:
            if (!previewHoverTimer.Enabled) {
                string token = ExtractToken(PreviewBox.Text, PreviewBox.GetCharIndexFromPosition(e.Location));
                PreviewBox.Find(token, PreviewBox.GetCharIndexFromPosition(e.Location) - token.Length, PreviewBox.Text.Length, System.Windows.Forms.RichTextBoxFinds.None);
                for (int colorIndex = 0; colorIndex < HighlightColors.Length; colorIndex++) {
                    if (PreviewBox.SelectionColor == HighlightColors[colorIndex]) {
                        listSnapshotBox.Visible = true;
                        Program.mainForm.fl.ani.SelectedIndex = colorIndex;
                        for (int item = 0; item < Program.mainForm.fl.aol.Items.Count; item++) {
                            if (colorIndex == item) {
                                Program.mainForm.fl.aol.Items[item].ForeColor = HighlightColors[colorIndex];
                                Program.mainForm.fl.aol.Items[item].Font = new System.Drawing.Font(Program.mainForm.fl.aol.Items[item].Font.FontFamily, 10f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
                                Program.mainForm.fl.aol.Items[item].Focused = true;
                                Program.mainForm.fl.aol.Items[item].EnsureVisible();
                            } else {
                                Program.mainForm.fl.aol.Items[item].ForeColor = System.Drawing.Color.Black;
                                Program.mainForm.fl.aol.Items[item].Font = new System.Drawing.Font(Program.mainForm.fl.aol.Items[item].Font.FontFamily, 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
                            }
                        }
                        System.Drawing.Bitmap snapshot = new System.Drawing.Bitmap(Program.mainForm.fl.aol.Width, Program.mainForm.fl.aol.Height);
                        Program.mainForm.fl.aol.DrawToBitmap(snapshot, new System.Drawing.Rectangle(0, 0, Program.mainForm.fl.aol.Width, Program.mainForm.fl.aol.Height));
                        listSnapshotBox.Image = snapshot;
                        listSnapshotBox.Height = snapshot.Height;
                    }
                }
                previewHoverTimer.Enabled = true;
            }
            return;
        case FileOperations.MediaKind.Image:
            if (!previewHoverTimer.Enabled) {
                string token = ExtractToken(PreviewBox.Text, PreviewBox.GetCharIndexFromPosition(e.Location));
                PreviewBox.Find(token, PreviewBox.GetCharIndexFromPosition(e.Location) - token.Length, PreviewBox.Text.Length, System.Windows.Forms.RichTextBoxFinds.None);
                for (int colorIndex = 0; colorIndex < HighlightColors.Length; colorIndex++) {
                    if (PreviewBox.SelectionColor == HighlightColors[colorIndex]) {
                        listSnapshotBox.Visible = true;
                        Program.mainForm.fk.ani.SelectedIndex = colorIndex;
                        for (int item = 0; item < Program.mainForm.fk.aol.Items.Count; item++) {
                            if (colorIndex == item) {
                                Program.mainForm.fk.aol.Items[item].ForeColor = HighlightColors[colorIndex];
                                Program.mainForm.fk.aol.Items[item].Font = new System.Drawing.Font(Program.mainForm.fk.aol.Items[item].Font.FontFamily, 10f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
                                Program.mainForm.fk.aol.Items[item].Focused = true;
                                Program.mainForm.fk.aol.Items[item].EnsureVisible();
                            } else {
                                Program.mainForm.fk.aol.Items[item].ForeColor = System.Drawing.Color.Black;
                                Program.mainForm.fk.aol.Items[item].Font = new System.Drawing.Font(Program.mainForm.fk.aol.Items[item].Font.FontFamily, 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
                            }
                        }
                        System.Drawing.Bitmap snapshot = new System.Drawing.Bitmap(Program.mainForm.fk.aol.Width, Program.mainForm.fk.aol.Height);
                        Program.mainForm.fk.aol.DrawToBitmap(snapshot, new System.Drawing.Rectangle(0, 0, Program.mainForm.fk.aol.Width, Program.mainForm.fk.aol.Height));
                        listSnapshotBox.Image = snapshot;
                        listSnapshotBox.Height = snapshot.Height;
                    }
                }
                previewHoverTimer.Enabled = true;
            }
            return;
        case FileOperations.MediaKind.Video:
            if (!previewHoverTimer.Enabled) {
                string token = ExtractToken(PreviewBox.Text, PreviewBox.GetCharIndexFromPosition(e.Location));
                PreviewBox.Find(token, PreviewBox.GetCharIndexFromPosition(e.Location) - token.Length, PreviewBox.Text.Length, System.Windows.Forms.RichTextBoxFinds.None);
                for (int colorIndex = 0; colorIndex < HighlightColors.Length; colorIndex++) {
                    if (PreviewBox.SelectionColor == HighlightColors[colorIndex]) {
                        listSnapshotBox.Visible = true;
                        Program.mainForm.fj.ani.SelectedIndex = colorIndex;
                        for (int item = 0; item < Program.mainForm.fj.aol.Items.Count; item++) {
                            if (colorIndex == item) {
                                Program.mainForm.fj.aol.Items[item].ForeColor = HighlightColors[colorIndex];
                                Program.mainForm.fj.aol.Items[item].Font = new System.Drawing.Font(Program.mainForm.fj.aol.Items[item].Font.FontFamily, 10f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
                                Program.mainForm.fj.aol.Items[item].Focused = true;
                                Program.mainForm.fj.aol.Items[item].EnsureVisible();
                            } else {
                                Program.mainForm.fj.aol.Items[item].ForeColor = System.Drawing.Color.Black;
                                Program.mainForm.fj.aol.Items[item].Font = new System.Drawing.Font(Program.mainForm.fj.aol.Items[item].Font.FontFamily, 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
                            }
                        }
                        System.Drawing.Bitmap snapshot = new System.Drawing.Bitmap(Program.mainForm.fj.aol.Width, Program.mainForm.fj.aol.Height);
                        Program.mainForm.fj.aol.DrawToBitmap(snapshot, new System.Drawing.Rectangle(0, 0, Program.mainForm.fj.aol.Width, Program.mainForm.fj.aol.Height));
                        listSnapshotBox.Image = snapshot;
                        listSnapshotBox.Height = snapshot.Height;
                    }
                }
                previewHoverTimer.Enabled = true;
            }
            return;
        case FileOperations.MediaKind.Other:
            if (!previewHoverTimer.Enabled) {
                string token = ExtractToken(PreviewBox.Text, PreviewBox.GetCharIndexFromPosition(e.Location));
                PreviewBox.Find(token, PreviewBox.GetCharIndexFromPosition(e.Location) - token.Length, PreviewBox.Text.Length, System.Windows.Forms.RichTextBoxFinds.None);
                for (int colorIndex = 0; colorIndex < HighlightColors.Length; colorIndex++) {
                    if (PreviewBox.SelectionColor == HighlightColors[colorIndex]) {
                        listSnapshotBox.Visible = true;
                        Program.mainForm.fi.ani.SelectedIndex = colorIndex;
                        for (int item = 0; item < Program.mainForm.fi.aol.Items.Count; item++) {
                            if (colorIndex == item) {
                                Program.mainForm.fi.aol.Items[item].ForeColor = HighlightColors[colorIndex];
                                Program.mainForm.fi.aol.Items[item].Font = new System.Drawing.Font(Program.mainForm.fi.aol.Items[item].Font.FontFamily, 10f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
                                Program.mainForm.fi.aol.Items[item].Focused = true;
                                Program.mainForm.fi.aol.Items[item].EnsureVisible();
                            } else {
                                Program.mainForm.fi.aol.Items[item].ForeColor = System.Drawing.Color.Black;
                                Program.mainForm.fi.aol.Items[item].Font = new System.Drawing.Font(Program.mainForm.fi.aol.Items[item].Font.FontFamily, 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
                            }
                        }
                        System.Drawing.Bitmap snapshot = new System.Drawing.Bitmap(Program.mainForm.fi.aol.Width, Program.mainForm.fi.aol.Height);
                        Program.mainForm.fi.aol.DrawToBitmap(snapshot, new System.Drawing.Rectangle(0, 0, Program.mainForm.fi.aol.Width, Program.mainForm.fi.aol.Height));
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
    private void NavigateToLink(FileOperations.MediaKind kind, object sender, System.Windows.Forms.MouseEventArgs e) {
        switch (kind) {
        default:
            return;
        case FileOperations.MediaKind.Music:
            if (hoveredLink != string.Empty) {
                if (hoveredLink == StringLookup.atm(-259620221)) {
                    System.Collections.Generic.List<object> targets = new System.Collections.Generic.List<object>();
                    targets.Add(Program.mainForm.gi);
                    HighlightHelper.BeginHighlightQueue(targets);
                    base.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                if (hoveredLink == StringLookup.atm(-259620111)) {
                    System.Collections.Generic.List<object> targets = new System.Collections.Generic.List<object>();
                    targets.Add(Program.mainForm.gu);
                    HighlightHelper.BeginHighlightQueue(targets);
                    base.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                if (hoveredLink == categoryName) {
                    System.Collections.Generic.List<object> targets = new System.Collections.Generic.List<object>();
                    targets.Add(Program.mainForm.gu);
                    targets.Add(Program.mainForm.fl.ana);
                    HighlightHelper.BeginHighlightQueue(targets);
                    base.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                if (hoveredLink == FileOrg.Properties.Settings.Default.MasterPath) {
                    System.Collections.Generic.List<object> targets = new System.Collections.Generic.List<object>();
                    targets.Add(Program.mainForm.gj);
                    HighlightHelper.BeginHighlightQueue(targets);
                    base.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                if (hoveredLink == fieldListText) {
                    System.Collections.Generic.List<object> targets = new System.Collections.Generic.List<object>();
                    targets.Add(Program.mainForm.gu);
                    targets.Add(Program.mainForm.fl.aol);
                    HighlightHelper.BeginHighlightQueue(targets);
                    base.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                if (hoveredLink == Program.mainForm.fl.anr.Text) {
                    System.Collections.Generic.List<object> targets = new System.Collections.Generic.List<object>();
                    targets.Add(Program.mainForm.gu);
                    targets.Add(Program.mainForm.fl.anr);
                    HighlightHelper.BeginHighlightQueue(targets);
                    base.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
            }
            return;
        case FileOperations.MediaKind.Image:
            if (hoveredLink != string.Empty) {
                if (hoveredLink == StringLookup.atm(-259620221)) {
                    System.Collections.Generic.List<object> targets = new System.Collections.Generic.List<object>();
                    targets.Add(Program.mainForm.gi);
                    HighlightHelper.BeginHighlightQueue(targets);
                    base.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                if (hoveredLink == StringLookup.atm(-259620114)) {
                    System.Collections.Generic.List<object> targets = new System.Collections.Generic.List<object>();
                    targets.Add(Program.mainForm.gw);
                    HighlightHelper.BeginHighlightQueue(targets);
                    base.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                if (hoveredLink == categoryName) {
                    System.Collections.Generic.List<object> targets = new System.Collections.Generic.List<object>();
                    targets.Add(Program.mainForm.gw);
                    targets.Add(Program.mainForm.fk.ana);
                    HighlightHelper.BeginHighlightQueue(targets);
                    base.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                if (hoveredLink == FileOrg.Properties.Settings.Default.MasterPath) {
                    System.Collections.Generic.List<object> targets = new System.Collections.Generic.List<object>();
                    targets.Add(Program.mainForm.gj);
                    HighlightHelper.BeginHighlightQueue(targets);
                    base.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                if (hoveredLink == fieldListText) {
                    System.Collections.Generic.List<object> targets = new System.Collections.Generic.List<object>();
                    targets.Add(Program.mainForm.gw);
                    targets.Add(Program.mainForm.fk.aol);
                    HighlightHelper.BeginHighlightQueue(targets);
                    base.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                if (hoveredLink == Program.mainForm.fk.anr.Text) {
                    System.Collections.Generic.List<object> targets = new System.Collections.Generic.List<object>();
                    targets.Add(Program.mainForm.gw);
                    targets.Add(Program.mainForm.fk.anr);
                    HighlightHelper.BeginHighlightQueue(targets);
                    base.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
            }
            return;
        case FileOperations.MediaKind.Video:
            if (hoveredLink != string.Empty) {
                if (hoveredLink == StringLookup.atm(-259620221)) {
                    System.Collections.Generic.List<object> targets = new System.Collections.Generic.List<object>();
                    targets.Add(Program.mainForm.gi);
                    HighlightHelper.BeginHighlightQueue(targets);
                    base.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                if (hoveredLink == StringLookup.atm(-259620149)) {
                    System.Collections.Generic.List<object> targets = new System.Collections.Generic.List<object>();
                    targets.Add(Program.mainForm.gv);
                    HighlightHelper.BeginHighlightQueue(targets);
                    base.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                if (hoveredLink == categoryName) {
                    System.Collections.Generic.List<object> targets = new System.Collections.Generic.List<object>();
                    targets.Add(Program.mainForm.gv);
                    targets.Add(Program.mainForm.fj.ana);
                    HighlightHelper.BeginHighlightQueue(targets);
                    base.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                if (hoveredLink == FileOrg.Properties.Settings.Default.MasterPath) {
                    System.Collections.Generic.List<object> targets = new System.Collections.Generic.List<object>();
                    targets.Add(Program.mainForm.gj);
                    HighlightHelper.BeginHighlightQueue(targets);
                    base.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                if (hoveredLink == fieldListText) {
                    System.Collections.Generic.List<object> targets = new System.Collections.Generic.List<object>();
                    targets.Add(Program.mainForm.gv);
                    targets.Add(Program.mainForm.fj.aol);
                    HighlightHelper.BeginHighlightQueue(targets);
                    base.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                if (hoveredLink == Program.mainForm.fj.anr.Text) {
                    System.Collections.Generic.List<object> targets = new System.Collections.Generic.List<object>();
                    targets.Add(Program.mainForm.gv);
                    targets.Add(Program.mainForm.fj.anr);
                    HighlightHelper.BeginHighlightQueue(targets);
                    base.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
            }
            return;
        case FileOperations.MediaKind.Other:
            if (hoveredLink != string.Empty) {
                if (hoveredLink == StringLookup.atm(-259620221)) {
                    System.Collections.Generic.List<object> targets = new System.Collections.Generic.List<object>();
                    targets.Add(Program.mainForm.gi);
                    HighlightHelper.BeginHighlightQueue(targets);
                    base.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                if (hoveredLink == StringLookup.atm(-259620320)) {
                    System.Collections.Generic.List<object> targets = new System.Collections.Generic.List<object>();
                    targets.Add(Program.mainForm.gx);
                    HighlightHelper.BeginHighlightQueue(targets);
                    base.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                if (hoveredLink == categoryName) {
                    System.Collections.Generic.List<object> targets = new System.Collections.Generic.List<object>();
                    targets.Add(Program.mainForm.gx);
                    targets.Add(Program.mainForm.fi.ana);
                    HighlightHelper.BeginHighlightQueue(targets);
                    base.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                if (hoveredLink == FileOrg.Properties.Settings.Default.MasterPath) {
                    System.Collections.Generic.List<object> targets = new System.Collections.Generic.List<object>();
                    targets.Add(Program.mainForm.gj);
                    HighlightHelper.BeginHighlightQueue(targets);
                    base.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                if (hoveredLink == fieldListText) {
                    System.Collections.Generic.List<object> targets = new System.Collections.Generic.List<object>();
                    targets.Add(Program.mainForm.gx);
                    targets.Add(Program.mainForm.fi.aol);
                    HighlightHelper.BeginHighlightQueue(targets);
                    base.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                if (hoveredLink == Program.mainForm.fi.anr.Text) {
                    System.Collections.Generic.List<object> targets = new System.Collections.Generic.List<object>();
                    targets.Add(Program.mainForm.gx);
                    targets.Add(Program.mainForm.fi.anr);
                    HighlightHelper.BeginHighlightQueue(targets);
                    base.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
            }
            return;
        }
    }
    private void MarkLink(string link) {
        int position = 0;
        int firstPosition = 0;
        bool firstFound = false;
        while (true) {
            position = LogBox.Find(link, position, LogBox.Text.Length, System.Windows.Forms.RichTextBoxFinds.WholeWord) + link.Length + 1;
            if (position == firstPosition) {
                return;
            }
            if (!firstFound) {
                firstPosition = position;
                firstFound = true;
            }
            LogBox.SelectionColor = System.Drawing.Color.Blue;
            LogBox.SelectionFont = new System.Drawing.Font(LogBox.SelectionFont, System.Drawing.FontStyle.Underline);
        }
    }
    private void OkButton_Click(object sender, System.EventArgs e) {
        base.DialogResult = System.Windows.Forms.DialogResult.OK;
    }
    private void logClickTimer_Tick(object sender, System.EventArgs e) {
        logClickTimer.Enabled = false;
    }
    private void LogBox_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e) {
        if (!logClickTimer.Enabled) {
            try {
                string link = ExtractToken(LogBox.Text, LogBox.GetCharIndexFromPosition(e.Location), false);
                int found = LogBox.Find(link, LogBox.GetCharIndexFromPosition(e.Location) - link.Length, LogBox.GetCharIndexFromPosition(e.Location) + link.Length, System.Windows.Forms.RichTextBoxFinds.None);
                if (found != -1 && LogBox.SelectionColor == System.Drawing.Color.Blue) {
                    LogBox.Cursor = System.Windows.Forms.Cursors.Hand;
                    hoveredLink = link;
                } else {
                    LogBox.Cursor = System.Windows.Forms.Cursors.Arrow;
                    hoveredLink = string.Empty;
                }
            } catch (System.Exception) {
                LogBox.Cursor = System.Windows.Forms.Cursors.Arrow;
                hoveredLink = string.Empty;
            }
        }
        previewHoverTimer.Enabled = true;
    }
    private void previewHoverTimer_Tick(object sender, System.EventArgs e) {
        previewHoverTimer.Enabled = false;
    }
    public static string ExtractToken(string text, int index) {
        _ = text[index];
        int start = 0;
        int end = text.Length;
        for (int i = index; i > 0; i--) {
            char current = text[i];
            if (current == System.Convert.ToChar(StringLookup.atm(-259604116))) {
                start = i;
                break;
            }
        }
        for (int i = index; i < text.Length; i++) {
            char current = text[i];
            if (current == System.Convert.ToChar(StringLookup.atm(-259604116))) {
                end = i;
                break;
            }
        }
        return text.Substring(start, end - start).Replace(StringLookup.atm(-259604116), string.Empty);
    }
    public static string ExtractToken(string text, int index, bool linkMode) {
        _ = text[index];
        int start = 0;
        int end = text.Length;
        for (int i = index; i > 0; i--) {
            char current = text[i];
            if (current == System.Convert.ToChar(StringLookup.atm(-259590064))) {
                start = i;
                break;
            }
        }
        for (int i = index; i < text.Length; i++) {
            char current = text[i];
            if (current == System.Convert.ToChar(StringLookup.atm(-259590064))) {
                end = i;
                break;
            }
        }
        return text.Substring(start, end - start).Replace(StringLookup.atm(-259590064), string.Empty);
    }
    private void PreviewBox_TextChanged(object sender, System.EventArgs e) {
    }
}
