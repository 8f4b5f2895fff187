/*
 * Implements the main form's file pipeline: chosen paths are sorted into four media kinds, a
 * background worker turns each into a list row, and the rows go into separate music, image, video
 * and other lists with tooltips and colouring. ImportFiles resets the per-kind counters and calls
 * QueueFiles, which rebuilds AppState.Files and then starts ScanFolders. ScanWork walks the queued
 * files off the UI thread and calls AddFileItem with clear set, so each built row is only stored
 * in pendingItem and pendingKind, then reports progress for that file. The isProcessing flag links
 * these steps: ScanWork waits before each file until it is true, and AddFileItem clears it after
 * building a row. OnScanCompleted shows the lists again, writes the totals to the status bar and
 * recolours rows, while template menus are built from the application data folder and a shared
 * settings file whose first four lines hold the chosen music, video, image and other template
 * names.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FileOrg;
using FileOrg.Properties;
using AccessLevel = AppServices.AccessLevel;

public sealed partial class MainForm : XtraForm
{
    /// <summary>
    /// Picks the tooltip layout from the runtime type of obj, checked in the order MusicFile,
    /// VideoFile, ImageFile, FileTagLoader; null or any other type gives an empty string. Each
    /// branch first tries to build every field in one expression. If any tag property throws, the
    /// catch keeps the name-only text and adds fields one by one, each in its own try, so one bad
    /// tag value loses only its own line instead of the whole tooltip.
    /// </summary>
    public string BuildTooltip(object obj)
    {
        string tip = string.Empty;
        MusicFile mfile = obj as MusicFile;
        if (mfile != null)
        {
            // Set before the full attempt so the fallback in the catch starts from a tooltip that
            // already holds the name line.
            tip = "名称：" + mfile.Name + "\r\n";
            try
            {
                // All-or-nothing attempt: a single throwing tag property sends control to the
                // catch, and the assignment is not made, so tip still holds only the name line.
                tip = "名称：" + mfile.Name
                + "\r\n" + "专辑：" + mfile.Tag.Album
                + "\r\n" + "歌词家：" + mfile.Tag.Composer
                + "\r\n" + "流派：" + mfile.Tag.Genre
                + "\r\n" + "年份：" + mfile.Tag.year.ToString()
                + "\r\n" + "路径：" + mfile.Path
                + "\r\n";
            }
            catch (Exception)
            {
                // Fallback entries are wrapped as CRLF + label + value + CRLF, so they come out
                // separated by blank lines. For example, a file where only Album is readable gives
                // the name line, a blank line, the album line, a blank line, then the path line.
                try
                {
                    if (mfile.Tag.Album != null && mfile.Tag.Album != string.Empty)
                    {
                        tip += "\r\n" + "专辑：" + mfile.Tag.Album + "\r\n";
                    }
                }
                catch (Exception)
                {
                }
                try
                {
                    if (mfile.Tag.Composer != null && mfile.Tag.Composer != string.Empty)
                    {
                        tip += "\r\n" + "歌词家：" + mfile.Tag.Composer + "\r\n";
                    }
                }
                catch (Exception)
                {
                }
                try
                {
                    if (mfile.Tag.Genre != null && mfile.Tag.Genre != string.Empty)
                    {
                        tip += "\r\n" + "流派：" + mfile.Tag.Genre + "\r\n";
                    }
                }
                catch (Exception)
                {
                }
                try
                {
                    // The year is compared as text, so a year of 0 (the unset value) is left out,
                    // while any other number is shown.
                    string year = mfile.Tag.Year.ToString();
                    if (year != "0")
                    {
                        tip += "\r\n" + "年份：" + year + "\r\n";
                    }
                }
                catch (Exception)
                {
                }
                // The path line is added unconditionally and last, because it comes from the file
                // object and not from the tag.
                tip += "\r\n" + "路径：" + mfile.Path + "\r\n";
                return tip;
            }

            return tip;
        }
        else
        {
            // Video branch: width, height, frame rate and bitrate are skipped in the fallback when
            // they equal 0, which is treated as "not read".
            VideoFile vfile = obj as VideoFile;
            if (vfile != null)
            {
                // Same two-stage pattern as the music branch: the name-only text is the starting
                // point if the full build throws.
                tip = "名称：" + vfile.Name + "\r\n";
                try
                {
                    tip = "名称：" + vfile.Name
                    + "\r\n" + "宽：" + vfile.Tag.Width
                    + "\r\n" + "高：" + vfile.Tag.Height
                    + "\r\n" + "帧率：" + vfile.Tag.FrameRate.ToString()
                    + "\r\n" + "比特率：" + vfile.Tag.Bitrate.ToString()
                    + "\r\n" + "路径：" + vfile.Path
                    + "\r\n"
                    ;
                }
                catch (Exception)
                {
                    // Each numeric field gets its own try, so an exception on one property does
                    // not drop the fields after it.
                    try
                    {
                        if (vfile.Tag.Width != 0)
                        {
                            tip += "\r\n" + "宽：" + vfile.Tag.Width + "\r\n";
                        }
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        if (vfile.Tag.Height != 0)
                        {
                            tip += "\r\n" + "高：" + vfile.Tag.Height + "\r\n";
                        }
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        if (vfile.Tag.FrameRate != 0)
                        {
                            tip += "\r\n" + "帧率：" + vfile.Tag.FrameRate.ToString() + "\r\n";
                        }
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        if (vfile.Tag.Bitrate != 0)
                        {
                            tip += "\r\n" + "比特率：" + vfile.Tag.Bitrate.ToString() + "\r\n";
                        }
                    }
                    catch (Exception)
                    {
                    }

                    // The early return here and the one after the try give the same result shape
                    // as the fast path, with the path line always last.
                    tip += "\r\n" + "路径：" + vfile.Path
                    + "\r\n";
                    return tip;
                }

                return tip;
            }
            else
            {
                // Image branch: width and height are skipped when 0, and the maker and camera
                // strings are skipped when null or empty.
                ImageFile ifile = obj as ImageFile;
                if (ifile != null)
                {
                    tip = "名称：" + ifile.Name + "\r\n";
                    try
                    {
                        // Calling ToString on a null CameraCompany or Camera throws here and sends
                        // control to the field-by-field fallback.
                        tip = "名称：" + ifile.Name
                       + "\r\n" + "宽：" + ifile.Tag.Width
                       + "\r\n" + "高：" + ifile.Tag.Height
                       + "\r\n" + "制造公司：" + ifile.Tag.CameraCompany.ToString()
                       + "\r\n" + "相机：" + ifile.Tag.Camera.ToString()
                       + "\r\n" + "路径：" + ifile.Path
                       + "\r\n"
                       ;
                    }
                    catch (Exception)
                    {
                        try
                        {
                            if (ifile.Tag.Width != 0)
                            {
                                tip += "\r\n" + "宽：" + ifile.Tag.Width + "\r\n";
                            }
                        }
                        catch (Exception)
                        {
                        }
                        try
                        {
                            if (ifile.Tag.Height != 0)
                            {
                                tip += "\r\n" + "高：" + ifile.Tag.Height + "\r\n";
                            }
                        }
                        catch (Exception)
                        {
                        }
                        try
                        {
                            if (ifile.Tag.CameraCompany != null && ifile.Tag.CameraCompany != string.Empty)
                            {
                                tip += "\r\n" + "制造公司：" + ifile.Tag.CameraCompany.ToString() + "\r\n";
                            }
                        }
                        catch (Exception)
                        {
                        }
                        try
                        {
                            if (ifile.Tag.Camera != null && ifile.Tag.Camera != string.Empty)
                            {
                                tip += "\r\n" + "相机：" + ifile.Tag.Camera.ToString() + "\r\n";
                            }
                        }
                        catch (Exception)
                        {
                        }

                        // When the full build succeeds, this branch has no return of its own and
                        // falls through to the final return tip at the end of the method.
                        tip += "\r\n" + "路径：" + ifile.Path
                        + "\r\n";
                        return tip;
                    }
                }
                else
                {
                    // Any other file is expected as a FileTagLoader; its fallback shows format,
                    // type and creation date in that order, which differs from the fast-path
                    // order.
                    FileTagLoader ofile = obj as FileTagLoader;
                    if (ofile != null)
                    {
                        tip = "名称：" + ofile.Name + "\r\n";
                        try
                        {
                            tip = "名称：" + ofile.Name
                            + "\r\n" + "类型：" + ofile.Tag.Type
                            + "\r\n" + "修改时间：" + ofile.Tag.CreatingDate
                            + "\r\n" + "格式：" + ofile.Tag.Format
                            + "\r\n" + "路径：" + ofile.Path
                            + "\r\n"
                            ;
                        }
                        catch (Exception)
                        {
                            try
                            {
                                if (ofile.Tag.Format != null && ofile.Tag.Format != string.Empty)
                                {
                                    tip += "\r\n" + "格式：" + ofile.Tag.Format.ToString() + "\r\n";
                                }
                            }
                            catch (Exception)
                            {
                            }
                            try
                            {
                                if (ofile.Tag.Type != null && ofile.Tag.Type != string.Empty)
                                {
                                    tip += "\r\n" + "类型：" + ofile.Tag.Type.ToString() + "\r\n";
                                }
                            }
                            catch (Exception)
                            {
                            }
                            try
                            {
                                // DateTime.MinValue is the value that stands for "no date", so
                                // that line is omitted.
                                if (ofile.Tag.CreatingDate != DateTime.MinValue)
                                {
                                    tip += "\r\n" + "修改时间：" + ofile.Tag.CreatingDate.ToString() + "\r\n";
                                }
                            }
                            catch (Exception)
                            {
                            }

                            tip += "\r\n" + "路径：" + ofile.Path
                            + "\r\n";
                            return tip;
                        }
                    }
                    else
                    {
                        // Objects of no known file type get no tooltip at all, not even a name
                        // line.
                        return string.Empty;
                    }
                }
            }
        }

        return tip;
    }
    /// <summary>
    /// 进行人类易读转化
    /// </summary>
    private string FormatSeconds(int seconds)
    {
        // Splits a whole-second count into hours, minutes and seconds. For example, 3725 gives
        // h=1, m=2, s=5, which FormatDuration renders as "1:02:05"; 125 gives 0, 2, 5 and renders
        // as "2:05".
        int h = seconds / 3600;
        int m = (seconds % 3600) / 60;
        int s = (seconds % 3600) % 60;
        return FormatDuration(new TimeSpan(h, m, s));
    }
    private string FormatDuration(TimeSpan ts)
    {
        // The hours field is printed only when non-zero, and minutes are zero-padded only in that
        // case, so short tracks show as m:ss.
        if (ts.Hours > 0)
        {
            return ts.Hours.ToString() + ":" + ts.Minutes.ToString("00") + ":" + ts.Seconds.ToString("00");
        }
        else
        {
            return ts.Minutes.ToString() + ":" + ts.Seconds.ToString("00");
        }
    }

    private void OnInfoClick(object sender, EventArgs e)
    {
        AboutDialog.ShowDialog();
    }
    private void OnImportClick(object sender, EventArgs e)
    {
        ImportFiles();
    }
    public void ImportFiles()
    {
        // Importing is allowed only at the Full access level; any other level returns without
        // opening the dialog.
        if (Program.appService.CurrentAccess != AccessLevel.Full) return;
        OpenFileDialog of = new OpenFileDialog();
        of.Multiselect = true;
        if (of.ShowDialog() == DialogResult.OK)
        {
            string[] a = of.FileNames;
            try
            {
                // The counters are reset here rather than in QueueFiles, because ScanWork derives
                // its start index from AppState.Files.Count minus their sum.
                AppState.MusicCount = 0;
                AppState.VideoCount = 0;
                AppState.OtherCount = 0;
                AppState.PictureCount = 0;
                // isAdd is true, so the scan starts as soon as the queue is built. Any exception
                // from queuing or from starting the scan is shown to the user as a message box.
                QueueFiles(a, true, true);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
    /// <summary>
    /// 添加文件初始化
    /// </summary>
    public void QueueFiles(string[] files, bool deepFind, bool isAdd)
    {
        // The queue is rebuilt from scratch on every call, so earlier queued entries are
        // discarded, while the per-kind counters keep whatever value they already had.
        AppState.Files.Clear();
        for (int i = 0; i < files.Length; i++)
        {
            // Classification uses the first kind that matches, in the order Music, Video, Other,
            // Image, so a path accepted by several kinds is counted only once. A path that no kind
            // accepts is dropped and not counted.
            if (AppState.IsSupported(files[i], FileOperations.MediaKind.Music))
            {
                AppState.Files.Add(new BaseFileItem(files[i], FileOperations.MediaKind.Music));
                AppState.MusicCount++;
            }
            else if (AppState.IsSupported(files[i], FileOperations.MediaKind.Video))
            {
                AppState.Files.Add(new BaseFileItem(files[i], FileOperations.MediaKind.Video));
                AppState.VideoCount++;
            }
            else if (AppState.IsSupported(files[i], FileOperations.MediaKind.Other))
            {
                AppState.Files.Add(new BaseFileItem(files[i], FileOperations.MediaKind.Other));
                AppState.OtherCount++;
            }
            else if (AppState.IsSupported(files[i], FileOperations.MediaKind.Image))
            {
                AppState.Files.Add(new BaseFileItem(files[i], FileOperations.MediaKind.Image));
                AppState.PictureCount++;
            }
        }
        // When isAdd is false, the files are only queued and counted, and no scan is started.
        if (isAdd)
        {
            Program.mainForm.ScanFolders();
        }
    }

    private void OnExitClick(object sender, EventArgs e)
    {
        base.Close();
    }

    private void InitializePlaceholder()
    {
    }

    private void OnFormLoad(object sender, EventArgs e)
    {
        try
        {
            // Full access is granted before the menus are built, and granted again after the
            // first-use and silent-mode handling.
            Program.appService.SetAccess(string.Empty, AccessLevel.Full);
            RefreshMenus();
            try
            {
                // The first-use block runs only while the saved FirstUse flag is true. It is
                // cleared and saved only after a successful connection check, so an offline start
                // leaves the flag set for the next launch.
                if (Settings.Default.FirstUse)
                {
                    if (ConnectionChecker.IsConnected())
                    {
                        // The target opened here comes from StringLookup. Any exception from it is
                        // swallowed by the surrounding catch, together with the flag update that
                        // follows it.
                        Process.Start(StringLookup.Get(-259598780));
                        Settings.Default.FirstUse = false;
                        Settings.Default.Save();
                    }
                    else
                    {
                        // Application.Exit does not stop this handler, so execution still goes on
                        // to the config-file block below.
                        MessageBox.Show(StringLookup.Get(-259598952));
                        Application.Exit();
                    }
                    try
                    {
                        // The file under the application data folder is rewritten only if it
                        // already exists; it is never created here.
                        string configFile = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + StringLookup.Get(-259603295);
                        if (File.Exists(configFile))
                        {
                            // Three lines are written: the executable's directory followed by two
                            // looked-up values, and they replace whatever the file held before.
                            string[] lines = new string[]
                            {
                                Path.GetDirectoryName(Application.ExecutablePath),
                                StringLookup.Get(-259599058),
                                StringLookup.Get(-259599079)
                            };
                            File.WriteAllLines(configFile, lines);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception)
            {
            }
            // In silent mode the window is hidden and removed from the taskbar, so the tray icon
            // shown below is its only visible presence.
            if (AppState.SilentMode)
            {
                base.Hide();
                base.ShowInTaskbar = false;
            }
            Program.appService.SetAccess(string.Empty, AccessLevel.Full);
        }
        catch (Exception)
        {
        }
        // Outside every try, so the tray icon becomes visible even when the load steps above
        // throw.
        Program.trayNotifier.trayIcon.Visible = true;
    }

    public void RefreshMenus()
    {
        // Rebuilds all four template menus. Each menu lists the template files found by the
        // looked-up pattern in its own folder under the application data folder, and it checks and
        // loads the one named on that kind's line of the settings file.
        string appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
        string settingsFile = appData + StringLookup.Get(-259599098);
        string pattern = StringLookup.Get(-259599011);

        otherMenu.DropDownItems.Clear();
        // The settings file must have at least four lines: index 3 is read here for "other", and
        // indexes 0, 2 and 1 below for music, image and video. A shorter file throws out of
        // RefreshMenus.
        string[] otherSelection = File.ReadAllLines(settingsFile);
        string[] otherTemplates = Directory.GetFiles(appData + StringLookup.Get(-259599001), pattern);
        for (int i = 0; i < otherTemplates.Length; i++)
        {
            ToolStripMenuItem item = new ToolStripMenuItem();
            item.Text = Path.GetFileNameWithoutExtension(otherTemplates[i]);
            item.Click += new EventHandler(OnOtherFolderSelected);
            // A template is loaded only as a side effect of its menu item matching the saved name.
            // If no file matches, that store loads nothing and no item is checked.
            if (item.Text == otherSelection[3])
            {
                item.Checked = true;
                Layouts.LoadTemplate(item.Text);
            }
            otherMenu.DropDownItems.Add(item);
        }

        musicMenu.DropDownItems.Clear();
        string[] musicSelection = File.ReadAllLines(settingsFile);
        string[] musicTemplates = Directory.GetFiles(appData + StringLookup.Get(-259599031), pattern);
        for (int i = 0; i < musicTemplates.Length; i++)
        {
            ToolStripMenuItem item = new ToolStripMenuItem();
            item.Text = Path.GetFileNameWithoutExtension(musicTemplates[i]);
            item.Click += new EventHandler(OnMusicFolderSelected);
            if (item.Text == musicSelection[0])
            {
                item.Checked = true;
                MusicStore.LoadTemplate(item.Text);
            }
            musicMenu.DropDownItems.Add(item);
        }

        imageMenu.DropDownItems.Clear();
        string[] imageSelection = File.ReadAllLines(settingsFile);
        string[] imageTemplates = Directory.GetFiles(appData + StringLookup.Get(-259599194), pattern);
        for (int i = 0; i < imageTemplates.Length; i++)
        {
            ToolStripMenuItem item = new ToolStripMenuItem();
            item.Text = Path.GetFileNameWithoutExtension(imageTemplates[i]);
            item.Click += new EventHandler(OnImageFolderSelected);
            if (item.Text == imageSelection[2])
            {
                item.Checked = true;
                ImageStore.LoadTemplate(item.Text);
            }
            imageMenu.DropDownItems.Add(item);
        }

        undoMenuItem.DropDownItems.Clear();
        string[] videoSelection = File.ReadAllLines(settingsFile);
        string[] videoTemplates = Directory.GetFiles(appData + StringLookup.Get(-259599229), pattern);
        for (int i = 0; i < videoTemplates.Length; i++)
        {
            ToolStripMenuItem item = new ToolStripMenuItem();
            item.Text = Path.GetFileNameWithoutExtension(videoTemplates[i]);
            item.Click += new EventHandler(OnVideoFolderSelected);
            if (item.Text == videoSelection[1])
            {
                item.Checked = true;
                VideoStore.LoadTemplate(item.Text);
            }
            undoMenuItem.DropDownItems.Add(item);
        }
    }

    /// <summary>
    /// Each folder handler writes the clicked item's text into its kind's line (0 music, 1 video, 2
    /// image, 3 other), then calls RefreshMenus. That rebuilds the menus so the check mark moves
    /// and the store loads the new template.
    /// </summary>
    private void OnMusicFolderSelected(object sender, EventArgs e)
    {
        string settingsFile = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + StringLookup.Get(-259599098);
        string[] lines = File.ReadAllLines(settingsFile);
        // The handler expects the sender to be a ToolStripMenuItem; the handlers are attached only
        // to items created in RefreshMenus.
        lines[0] = (sender as ToolStripMenuItem).Text;
        File.WriteAllLines(settingsFile, lines);
        RefreshMenus();
    }

    private void OnImageFolderSelected(object sender, EventArgs e)
    {
        string settingsFile = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + StringLookup.Get(-259599098);
        string[] lines = File.ReadAllLines(settingsFile);
        lines[2] = (sender as ToolStripMenuItem).Text;
        File.WriteAllLines(settingsFile, lines);
        RefreshMenus();
    }

    private void OnVideoFolderSelected(object sender, EventArgs e)
    {
        string settingsFile = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + StringLookup.Get(-259599098);
        string[] lines = File.ReadAllLines(settingsFile);
        lines[1] = (sender as ToolStripMenuItem).Text;
        File.WriteAllLines(settingsFile, lines);
        RefreshMenus();
    }

    private void OnOtherFolderSelected(object sender, EventArgs e)
    {
        string settingsFile = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + StringLookup.Get(-259599098);
        string[] lines = File.ReadAllLines(settingsFile);
        lines[3] = (sender as ToolStripMenuItem).Text;
        File.WriteAllLines(settingsFile, lines);
        RefreshMenus();
    }

    public void SaveFolderSetting(FileOperations.MediaKind kind, string name)
    {
        string settingsFile = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + StringLookup.Get(-259599098);
        string[] lines = File.ReadAllLines(settingsFile);
        lines[0] = name;
        File.WriteAllLines(settingsFile, lines);
    }

    private void OnActionButtonsClick(object sender, EventArgs e)
    {
        // The controls are queued in this order, second button then first button, and
        // HighlightHelper receives them as one list.
        List<object> obj = new List<object>();
        obj.Add(secondActionButton);
        obj.Add(firstActionButton);
        HighlightHelper.BeginHighlightQueue(obj);
    }

    private void OnCancelScanClick(object sender, EventArgs e)
    {
        // CancelAsync only raises CancellationPending. ScanWork checks it at the start of each
        // file, so the current file still finishes first.
        scanWorker.CancelAsync();
        // The scan button is enabled again right away, without waiting for OnScanCompleted.
        scanButton.Enabled = true;
    }

    private void OnSelectAllClick(object sender, EventArgs e)
    {
        SelectAllItems(ActiveTabList);
    }
    private void SelectAllItems(ListView lv)
    {
        // A null list is ignored, so the command does nothing before a list has been made active.
        if (lv != null)
        {
            for (int i = 0; i < lv.Items.Count; i++)
            {
                lv.Items[i].Selected = true;
            }
        }
    }

    private void OnRemoveClick(object sender, EventArgs e)
    {
        RemoveSelectedItems(ActiveTabList);
    }
    private void RemoveSelectedItems(ListView lv)
    {
        int count = lv.SelectedItems.Count;
        // Walks the selection backwards: removing an item shrinks SelectedItems, so the lower
        // indexes still point at selected items. With 3 selected, indexes 2, 1, 0 are removed in
        // turn.
        for (int i = count - 1; i >= 0; i--)
        {
            lv.Items.Remove(lv.SelectedItems[i]);
        }
    }

    private void OnItemMenuOpening(object sender, EventArgs e)
    {
        // Sets ActiveTabList from the control that opened the shared context menu, so the later
        // menu commands act on that list.
        ContextMenuStrip cms = sender as ContextMenuStrip;
        string name = cms.SourceControl.Name;
        // The control names map to lists as written here; a name not listed leaves ActiveTabList
        // as it was.
        if (name == "mnu_Files_ListView")
        {
            ActiveTabList = musicList;
        }
        else if (name == "lst_Images")
        {
            ActiveTabList = imageList;
        }
        else if (name == "lst_Files")
        {
            ActiveTabList = videoList;
        }
        else if (name == "lst_Network")
        {
            ActiveTabList = otherList;
        }
        // Remove is enabled only when exactly one item is selected.
        if (ActiveTabList.SelectedItems.Count == 1)
        {
            removeItemMenu.Enabled = true;
        }
        else
        {
            removeItemMenu.Enabled = false;
        }
    }

    private void OnShowCountClick(object sender, EventArgs e)
    {
        MessageBox.Show("此列表中音频文件目前一共" + ActiveTabList.Items.Count.ToString());
    }

    private void OnClearListClick(object sender, EventArgs e)
    {
        ActiveTabList.Items.Clear();
    }

    private void OnItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
    {
    }

    private void OnDrawItem(object sender, DrawListViewItemEventArgs e)
    {
    }

    private void OnStoreSettingsClick(object sender, EventArgs e)
    {
        // Video rows are recoloured only when the dialog returns OK, but layoutChanged is set true
        // on any close.
        if (VideoStore.ShowDialog() == DialogResult.OK)
        {
            ColorVideoItems();
        }
        layoutChanged = true;
    }

    public void ScanFolders()
    {
        // The lists stay hidden for the whole scan and are shown again in OnScanCompleted.
        musicList.Hide();
        imageList.Hide();
        videoList.Hide();
        otherList.Hide();
        AppState.ConfigFiles.Clear();
        // ConfigFiles is refilled from a recursive search under a looked-up subfolder of the
        // application data folder, so files in nested folders are included.
        string[] files = Directory.GetFiles(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + StringLookup.Get(-259599331), StringLookup.Get(-259599237), SearchOption.AllDirectories);
        AppState.ConfigFiles.AddRange(files);
        // The scan button is disabled before the worker starts so it cannot start a second run;
        // RunWorkerAsync throws InvalidOperationException while the worker is busy.
        scanButton.Enabled = false;
        scanWorker.RunWorkerAsync();
    }

    public void AddFileItem(string path, FileOperations.MediaKind kind, bool clear)
    {
        // Builds one list row for path. With clear true, the row is only stored in pendingItem and
        // pendingKind; with clear false, it is also inserted into the list for its kind straight
        // away. If building the row throws, the case breaks early, leaving pendingItem and
        // isProcessing unchanged.
        switch (kind)
        {
            case FileOperations.MediaKind.Music:
                {
                    MusicFile music = new MusicFile(path);
                    if (music.Supported)
                    {
                        try
                        {
                            // Music row columns are name, artist, album, genre, formatted duration
                            // and path. This is the only case that reports a build failure to the
                            // user.
                            pendingItem = new ListViewItem(new string[] { music.Name, music.Tag.Artist, music.Tag.Album, music.Tag.Genre, FormatSeconds(music.Tag.durtion), music.Path });
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                            break;
                        }

                        // Uses reflection over the public fields of MusicTag to build one text
                        // line per file: the path, a looked-up separator, then each field value
                        // followed by a looked-up separator.
                        FieldInfo[] fs = typeof(MusicFile.MusicTag).GetFields();
                        string text = path + StringLookup.Get(-259599263);
                        for (int j = 0; j < fs.Length; j++)
                        {
                            string value = typeof(MusicFile.MusicTag).GetField(fs[j].Name).GetValue(music.Tag).ToString();
                            // A field whose lower-cased value equals the looked-up string is left
                            // out of the line.
                            if (value.ToLower() != StringLookup.Get(-259602422))
                            {
                                text += value + StringLookup.Get(-259599255);
                            }
                        }

                        // The line is added only if that exact text is not already in
                        // MusicTagLines, so rescanning the same unchanged file adds nothing.
                        if (AppState.MusicTagLines.Contains(text) == false)
                        {
                            AppState.MusicTagLines.Add(text);
                        }

                        // The file object is kept in Tag; IsUniqueItem and the colouring methods
                        // read it back to compare paths and validate fields.
                        pendingItem.Tag = music;
                        pendingItem.ToolTipText = BuildTooltip(music);
                        pendingKind = FileOperations.MediaKind.Music;
                        // Clearing isProcessing makes ScanWork wait before it takes the next file,
                        // until the flag is set true again.
                        Program.mainForm.isProcessing = false;
                        if (clear == false)
                        {
                            InsertItemSafely(pendingItem, pendingKind);
                        }
                    }
                    break;
                }
            case FileOperations.MediaKind.Image:
                {
                    ImageFile img = new ImageFile(path);
                    // Image rows are built only when the image reports itself as supported (the
                    // property is spelled Suppoerted); columns are name, width, height, camera and
                    // path.
                    if (img.Suppoerted)
                    {
                        try
                        {
                            pendingItem = new ListViewItem(new string[] { img.Name, img.Tag.Width + "", img.Tag.Height + "", img.Tag.Camera, img.Path });
                        }
                        catch (Exception)
                        {
                            break;
                        }
                        pendingItem.Tag = img;
                        pendingItem.ToolTipText = BuildTooltip(img);
                        pendingKind = FileOperations.MediaKind.Image;
                        Program.mainForm.isProcessing = false;
                        if (clear == false)
                        {
                            InsertItemSafely(pendingItem, pendingKind);
                        }
                    }
                    break;
                }
            case FileOperations.MediaKind.Video:
                {
                    // Video files are not checked for support. A name that cannot be read becomes
                    // an empty first column instead of skipping the file.
                    VideoFile video = new VideoFile(path);
                    string videoname = string.Empty;
                    try
                    {
                        videoname = video.Name;
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        // Video row columns are name, format, formatted duration, bitrate and
                        // path.
                        pendingItem = new ListViewItem(new string[] { videoname, video.Tag.format, FormatSeconds(video.Tag.durtion), video.Tag.bitrate.ToString(), video.Path });
                    }
                    catch (Exception)
                    {
                        break;
                    }
                    pendingItem.Tag = video;
                    pendingItem.ToolTipText = BuildTooltip(video);
                    pendingKind = FileOperations.MediaKind.Video;
                    Program.mainForm.isProcessing = false;
                    if (clear == false)
                    {
                        InsertItemSafely(pendingItem, pendingKind);
                    }
                    break;
                }
            case FileOperations.MediaKind.Other:
                {
                    // Other files always get a row unless reading the name, extension or tag
                    // throws; the extension is shown in upper case.
                    FileTagLoader other = new FileTagLoader(path);
                    try
                    {
                        pendingItem = new ListViewItem(new string[] { other.Name, other.Extension.ToUpper(), other.Tag.Type, other.Path });
                    }
                    catch (Exception)
                    {
                        break;
                    }
                    pendingItem.Tag = other;
                    pendingItem.ToolTipText = BuildTooltip(other);
                    pendingKind = FileOperations.MediaKind.Other;
                    Program.mainForm.isProcessing = false;
                    if (clear == false)
                    {
                        InsertItemSafely(pendingItem, pendingKind);
                    }
                    break;
                }
            default:
                break;
        }
    }
    private void InsertItemSafely(ListViewItem lvi, FileOperations.MediaKind kind)
    {
        // A single lock object, musicList.Items, guards the inserts into all four lists.
        lock (musicList.Items)
        {
            switch (kind)
            {
                case FileOperations.MediaKind.Music:
                    // A row is added only when no row in that list already holds a file with the
                    // same path, so the same file imported twice shows up once.
                    if (IsUniqueItem(ref lvi, FileOperations.MediaKind.Music))
                    {
                        musicList.Items.Add(lvi);
                    } break;
                case FileOperations.MediaKind.Image:
                    if (IsUniqueItem(ref lvi, FileOperations.MediaKind.Image))
                    {
                        imageList.Items.Add(lvi);
                    } break;
                case FileOperations.MediaKind.Video:
                    if (IsUniqueItem(ref lvi, FileOperations.MediaKind.Video))
                    {
                        videoList.Items.Add(lvi);
                    } break;
                case FileOperations.MediaKind.Other:
                    if (IsUniqueItem(ref lvi, FileOperations.MediaKind.Other))
                    {
                        otherList.Items.Add(lvi);
                    } break;
                default:
                    break;
            }
        }
    }

    /// <summary>
    /// 判断列表中是否已有此文件
    /// </summary>
    private bool IsUniqueItem(ref ListViewItem lvi, FileOperations.MediaKind kind)
    {
        // Linear scan over the target list comparing Path values; the first match returns false
        // and ends the scan. An empty list, or an unknown kind, returns true.
        switch (kind)
        {
            case FileOperations.MediaKind.Music:
                // The file objects are read back from each row's Tag, so every row in a list must
                // hold the file type of that list.
                for (int i = 0; i < musicList.Items.Count; i++)
                {
                    MusicFile itemMain = lvi.Tag as MusicFile;
                    MusicFile itemLoop = musicList.Items[i].Tag as MusicFile;
                    if (itemMain.Path == itemLoop.Path)
                    {
                        return false;
                    }
                }
                break;
            case FileOperations.MediaKind.Image:
                for (int i = 0; i < imageList.Items.Count; i++)
                {
                    ImageFile itemMain = lvi.Tag as ImageFile;
                    ImageFile itemLoop = imageList.Items[i].Tag as ImageFile;
                    if (itemMain.Path == itemLoop.Path)
                    {
                        return false;
                    }
                } break;
            case FileOperations.MediaKind.Video:
                for (int i = 0; i < videoList.Items.Count; i++)
                {
                    VideoFile itemMain = lvi.Tag as VideoFile;
                    VideoFile itemLoop = videoList.Items[i].Tag as VideoFile;
                    if (itemMain.Path == itemLoop.Path)
                    {
                        return false;
                    }
                } break;
            case FileOperations.MediaKind.Other:
                for (int i = 0; i < otherList.Items.Count; i++)
                {
                    FileTagLoader itemMain = lvi.Tag as FileTagLoader;
                    FileTagLoader itemLoop = otherList.Items[i].Tag as FileTagLoader;
                    if (itemMain.Path == itemLoop.Path)
                    {
                        return false;
                    }
                } break;
            default:
                break;
        }
        return true;
    }

    private void ScanWork(object sender, DoWorkEventArgs e)
    {
        // Setting the flag at the start lets the first file through the wait loop below without
        // blocking.
        isProcessing = true;
        // recentFiles is indexed by queue position. Entries for skipped system files stay null.
        recentFiles = new string[AppState.Files.Count];
        BackgroundWorker worker = sender as BackgroundWorker;

        // sk is the index of the first file to process: the queue length minus the counted files.
        // After ImportFiles, the counters add up to the queue length, so sk is 0.
        int sk = AppState.Files.Count - (AppState.MusicCount + AppState.VideoCount + AppState.PictureCount + AppState.OtherCount);

        for (int i = sk; i < AppState.Files.Count; i++)
        {
            try
            {
                // Cancellation is checked once per file, before the wait, so a cancel request
                // stops the loop at the next file.
                if (scanWorker.CancellationPending == true)
                {
                    break;
                }
                // Sleeps in 2 ms steps until isProcessing is true. AddFileItem clears the flag
                // after each built row, so every file after the first waits here; a failed build
                // leaves the flag true and the next file goes through.
                while (isProcessing == false)
                {
                    System.Threading.Thread.Sleep(2);
                }

                // Files with the System attribute are skipped without a progress report. A path
                // that no longer exists throws here and is swallowed by the catch below.
                FileAttributes fa = File.GetAttributes(AppState.Files[i].Path);

                if ((fa & FileAttributes.System) == FileAttributes.System)
                {
                    continue;
                }

                recentFiles[i] = AppState.Files[i].Path;

                // clear is true, so the row is only stored in pendingItem and pendingKind and is
                // not inserted by this call.
                AddFileItem(AppState.Files[i].Path, AppState.Files[i].Kind, true);

                // Position and Length are counted from sk, so they describe progress through this
                // run's files and not through the whole queue.
                ItemInfo args = new ItemInfo();
                args.Position = i - sk;
                args.Text = AppState.Files[i].Path;
                args.Length = AppState.Files.Count - sk;
                // Percentage by integer division, computed before the current file is counted.
                // With 10 files and sk 0, i=3 reports 30, and the last file, i=9, reports 90.
                int comp = ((i - sk) * 100) / (AppState.Files.Count - sk);
                worker.ReportProgress(comp, args);
            }
            catch (Exception)
            {
            }
        }
    }

    private void OnScanCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        // Runs on the UI thread after ScanWork ends, whether it finished, was cancelled or threw.
        progressBar.Visible = false;
        statusLabel.Visible = true;

        musicList.Show();
        imageList.Show();
        videoList.Show();
        otherList.Show();
        // The column indexes assume the column sets already defined on each list; a list with
        // fewer columns throws here.
        musicList.Columns[4].TextAlign = HorizontalAlignment.Center;
        imageList.Columns[1].TextAlign = HorizontalAlignment.Center;
        imageList.Columns[3].Width = -1;
        imageList.Columns[2].TextAlign = HorizontalAlignment.Center;
        imageList.Columns[1].TextAlign = HorizontalAlignment.Center;
        imageList.Columns[2].TextAlign = HorizontalAlignment.Center;
        imageList.Columns[3].TextAlign = HorizontalAlignment.Center;
        videoList.Columns[1].TextAlign = HorizontalAlignment.Center;
        videoList.Columns[2].TextAlign = HorizontalAlignment.Center;
        videoList.Columns[3].TextAlign = HorizontalAlignment.Center;

        // The status text alternates looked-up strings with the total count and then the music,
        // image, video and other counts, in that order.
        statusLabel.Text = string.Concat(new string[]
        {
            StringLookup.Get(-259599279),
            (AppState.PictureCount + AppState.OtherCount + AppState.MusicCount + AppState.VideoCount).ToString(),
            StringLookup.Get(-259599292),
            AppState.MusicCount.ToString(),
            StringLookup.Get(-259599426),
            AppState.PictureCount.ToString(),
            StringLookup.Get(-259599469),
            AppState.VideoCount.ToString(),
            StringLookup.Get(-259599488),
            AppState.OtherCount.ToString(),
            StringLookup.Get(-259599371)
        });
        contentPanel.Visible = true;
        // Recolours every list now that all rows are in place.
        RefreshAllLists();

        scanButton.Enabled = true;
        ResetButtonStyles();

        progressBar.Visible = false;
        // In silent mode, organising starts automatically after each scan, without user input.
        if (AppState.SilentMode)
        {
            StartOrganize();
        }
        // Full access is restored once the scan ends, matching the grant made during form load.
        Program.appService.SetAccess(string.Empty, AccessLevel.Full);
    }

    private void RefreshAllLists()
    {
        // Called after a scan; it recolours the music, image, other and video lists, in that
        // order.
        ColorMusicItems();
        ColorImageItems();
        ColorOtherItems();
        ColorVideoItems();
    }

    private void ColorVideoItems()
    {
        // Rows whose VideoFile fails VideoStore.ValidateFields are shown in red and all others in
        // black. This runs again after the store settings dialog is confirmed, so the colours
        // follow the current template.
        for (int i = 0; i < videoList.Items.Count; i++)
        {
            VideoFile video = videoList.Items[i].Tag as VideoFile;
            if (VideoStore.ValidateFields(video))
            {
                videoList.Items[i].ForeColor = Color.Black;
            }
            else
            {
                videoList.Items[i].ForeColor = Color.Red;
            }
        }
    }
}
