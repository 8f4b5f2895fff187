using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FileOrg.Properties;

// The handlers the designer wires and the members the other parts call.
public sealed partial class MainForm : XtraForm
{
    private void UpdateActiveTabList()
    {
        foreach (Control control in mainTabs.SelectedTabPage.Controls)
        {
            if (control is ListView)
            {
                ActiveTabList = (ListView)control;
            }
        }
    }

    private void ColorMusicItems()
    {
        ColorItems(musicList, item => MusicStore.ValidateFields(item as MusicFile));
    }

    private void ColorImageItems()
    {
        ColorItems(imageList, item => ImageStore.ValidateFields(item as FileOrg.ImageFile));
    }

    private void ColorOtherItems()
    {
        ColorItems(otherList, item => Layouts.ValidateFields(item as FileTagLoader));
    }

    private void ColorItems(ListView list, Predicate<object> accepted)
    {
        for (int i = 0; i < list.Items.Count; i++)
        {
            list.Items[i].ForeColor = accepted(list.Items[i].Tag) ? Color.Black : Color.Red;
        }
    }

    private void RefreshTemplates()
    {
        RefreshMenus();
        RefreshAllLists();
    }

    // files handed over by the shell: each one of a kind that has a profile joins the files to list
    private void SortFiles(FileOperations.MediaKind[] kinds, string[] files)
    {
        for (int i = 0; i < files.Length; i++)
        {
            for (int k = 0; k < kinds.Length; k++)
            {
                if (kinds[k] != FileOperations.MediaKind.None && AppState.IsSupported(files[i], kinds[k]))
                {
                    AppState.Files.Add(new BaseFileItem(files[i], kinds[k]));
                    switch (kinds[k])
                    {
                        case FileOperations.MediaKind.Music: AppState.MusicCount++; break;
                        case FileOperations.MediaKind.Video: AppState.VideoCount++; break;
                        case FileOperations.MediaKind.Image: AppState.PictureCount++; break;
                        default: AppState.OtherCount++; break;
                    }
                }
            }
        }
    }

    public void ShowNow()
    {
        Show();
        WindowState = FormWindowState.Normal;
        Activate();
    }

    public void ToggleToolbox()
    {
        toolboxMenuItem.Checked = !toolboxMenuItem.Checked;
        OnToolboxClick(toolboxMenuItem, EventArgs.Empty);
    }

    private void OnToolboxClick(object sender, EventArgs e)
    {
        Settings.Default.ShowToolbox = toolboxMenuItem.Checked;
        Settings.Default.Save();
        Program.appService.Visible = toolboxMenuItem.Checked;
    }

    public void RefreshView()
    {
        Refresh();
    }

    public void UpdateTrayIcon()
    {
        Program.trayNotifier.trayIcon.Visible = true;
    }

    // the option items whose checked state the program reads back from the settings
    private void OnOptionItemClick(object sender, EventArgs e)
    {
        Settings.Default.RemoveWebsiteLinks = removeWebsiteLinksItem.Checked;
        Settings.Default.ShowResult = showResultItem.Checked;
        Settings.Default.UseFolderName = useFolderNameItem.Checked;
        Settings.Default.Save();
    }

    private void OnCopyModeChanged(object sender, EventArgs e)
    {
        Settings.Default.UseCopyOrMove = copyModeRadio.Checked;
        Settings.Default.Save();
    }

    private void OnMasterPathCheckChanged(object sender, EventArgs e)
    {
        Settings.Default.MasterPath_use = masterPathCheck.Checked;
        Settings.Default.Save();
    }

    private void OnBrowseMasterPathClick(object sender, EventArgs e)
    {
        FolderBrowserDialog dialog = new FolderBrowserDialog();
        dialog.SelectedPath = masterPathBox.Text;
        if (dialog.ShowDialog() == DialogResult.OK)
        {
            masterPathBox.Text = dialog.SelectedPath;
        }
        dialog.Dispose();
    }

    private void OnMusicProfileClick(object sender, MouseEventArgs e)
    {
        if (MusicStore.ShowDialog() == DialogResult.OK)
        {
            RefreshTemplates();
        }
        layoutChanged = true;
    }

    private void OnOtherProfileClick(object sender, EventArgs e)
    {
        if (Layouts.ShowDialog() == DialogResult.OK)
        {
            RefreshTemplates();
        }
        layoutChanged = true;
    }

    private void OnFilesDragEnter(object sender, DragEventArgs e)
    {
        if (e.Data.GetDataPresent(DataFormats.FileDrop))
        {
            e.Effect = DragDropEffects.Copy;
        }
    }

    // dropped files, and the files of dropped folders, are listed like imported ones
    private void OnFilesDragDrop(object sender, DragEventArgs e)
    {
        List<string> files = new List<string>();
        foreach (string path in (string[])e.Data.GetData(DataFormats.FileDrop))
        {
            if (Directory.Exists(path))
            {
                files.AddRange(new FileCollector(path, true).Paths);
            }
            else
            {
                files.Add(path);
            }
        }
        AppState.MusicCount = 0;
        AppState.VideoCount = 0;
        AppState.OtherCount = 0;
        AppState.PictureCount = 0;
        QueueFiles(files.ToArray(), true, true);
    }

    // the scan worker reports each file it read: its list item joins the list here, on the window's thread
    private void OnScanProgressChanged(object sender, ProgressChangedEventArgs e)
    {
        progressBar.Visible = true;
        progressBar.Value = e.ProgressPercentage;
        statusLabel.Text = ((ItemInfo)e.UserState).Text;
        if (isProcessing == false)
        {
            InsertItemSafely(pendingItem, pendingKind);
            isProcessing = true;
        }
    }

    private void OnVideoSelectionChanged(object sender, EventArgs e)
    {
        detailLabel.Text = string.Empty;
        if (videoList.SelectedItems.Count == 1)
        {
            VideoFile video = (VideoFile)videoList.SelectedItems[0].Tag;
            if (VideoStore.ValidateFields(video) == false)
            {
                using (TagPreviewForm preview = new TagPreviewForm(video, FileOperations.MediaKind.Video))
                {
                    detailLabel.Text = preview.BuildDetailText(video);
                }
            }
            tagPanel.ShowTag(video.Tag);
        }
    }

    private void OnListDoubleClick(object sender, EventArgs e)
    {
        ListView list = (ListView)sender;
        if (list.SelectedItems.Count == 1)
        {
            FileOperations.MediaKind kind = list == imageList ? FileOperations.MediaKind.Image : list == videoList ? FileOperations.MediaKind.Video : FileOperations.MediaKind.Other;
            using (TagPreviewForm preview = new TagPreviewForm(list.SelectedItems[0].Tag, kind))
            {
                preview.ShowDialog();
            }
        }
    }
}
