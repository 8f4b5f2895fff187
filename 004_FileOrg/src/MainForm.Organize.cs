/*
 * Runs one organize pass over the four media lists (video, image, music, other) and holds the
 * helpers that name each file's destination. StartOrganize validates the form and rebuilds the
 * AppState file lists from the list views through the Update*Selection methods, gated by
 * checkboxes. It then has CollectFiles turn those lists into source/target FileItem pairs, with
 * category totals in AppState.Stats, and hands them to a modal FileProgressForm for copy or move.
 * Target paths come from BuildTargetPath, which recursively appends one sanitized tag value per
 * configured field, using SanitizeName and ConsistsOnlyOfSymbols. For remote requests, each exit
 * path manages AppState.IsBusy and removes the head of PendingItems.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Reflection;
using TransferObject;
using System.Threading;
using System.Text.RegularExpressions;
using System.Globalization;


public sealed partial class MainForm : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Every early return after the busy/queue handling must leave AppState consistent, because
    /// remote requests are dequeued from PendingItems inside this method or in ShowResultsAndReset,
    /// never by the caller.
    /// </summary>
    private void StartOrganize()
    {
        // When the saved ActiC setting differs from the looked-up value, a TrialDialog is shown
        // modally; organizing continues after it closes in either case.
        if (FileOrg.Properties.Settings.Default.ActiC != StringLookup.Get(-259602949))
        {
            TrialDialog startLicense = new TrialDialog(10);
            startLicense.ShowDialog();
        }
        // When PruneMissingFiles reports true, the head of PendingItems is removed and the busy
        // flag cleared whether or not the request came remotely, and nothing is organized.
        if (PruneMissingFiles())
        {
            PendingItems.RemoveAt(0);
            AppState.IsBusy = false;
            return;
        }
        // Declining this Yes/No prompt returns without touching PendingItems or IsBusy.
        if (copyModeRadio.Checked == true)
            if (MessageBox.Show(StringLookup.Get(-259603614), StringLookup.Get(-259603769), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;
        if (masterPathCheck.Checked == true)
        {
            // Only emptiness is checked here; the folders below come from AppState.MasterPath,
            // which OnMasterPathChanged updates only for existing directories, so a typed
            // nonexistent path leaves the previously saved one in use.
            if (masterPathBox.Text == string.Empty)
            {
                MessageBox.Show(StringLookup.Get(-259603914));
                return;
            }
        }
        // All run counters are reset before collection, because the Collect*Files methods only add
        // to Stats.*Count and Stats.TotalBytes.
        AppState.CopyStopwatch.Reset();
        AppState.BytesDone = 0;
        AppState.SourceFolders = new List<string>();
        AppState.Stats.Reset();
        if (masterPathCheck.Checked == true)
        {
            AppState.Stats.ImageFolder = AppState.MasterPath + StringLookup.Get(-259603859);
            AppState.Stats.OtherFolder = AppState.MasterPath + StringLookup.Get(-259603873);
            AppState.Stats.VideoFolder = AppState.MasterPath + StringLookup.Get(-259603895);
            AppState.Stats.MusicFolder = AppState.MasterPath + StringLookup.Get(-259604037);
        }
        else
        {
            AppState.Stats.ImageFolder = ImageStore.outputFolder;
            AppState.Stats.OtherFolder = Layouts.outputFolder;
            AppState.Stats.VideoFolder = VideoStore.outputFolder;
            AppState.Stats.MusicFolder = MusicStore.outputFolder;
        }
        // Each checkbox decides whether one AppState file list is rebuilt from its list view; an
        // unchecked box leaves that list as the last run left it, and CollectFiles still reads it.
        if (recursiveCheck.Checked == true)
            UpdateVideoSelection();
        if (imagesCheck.Checked == true)
            UpdateMusicSelection();
        if (musicCheck.Checked == true)
            UpdateOtherSelection();
        if (imageCheck.Checked == true)
            UpdateImageSelection();
        AppState.Stats.StartTime = System.DateTime.Now.TimeOfDay;
        List<FileOperations.FileItem> aiList = CollectFiles();
        // The collected list is copied into an array because FileProgressForm takes an array of
        // items.
        FileOperations.FileItem[] aiType = new FileOperations.FileItem[aiList.Count];
        aiList.CopyTo(aiType);
        if (aiList.Count == 0)
        {
            MessageBox.Show(StringLookup.Get(-259604059));
            if (AppState.IsRemoteRequest == true)
            {
                PendingItems.RemoveAt(0);
                AppState.IsBusy = false;
            }
            return;
        }
        // One directory is added per item, so files from the same folder add duplicate entries to
        // SourceFolders.
        for (int aiInt = 0; aiInt < aiType.Length; aiInt++)
        {
            AppState.SourceFolders.Add(Path.GetDirectoryName(aiType[aiInt].Source));
        }
        FileProgressForm aiForm;
        // The operation mode comes from the saved UseCopyOrMove setting, not from the radio button
        // checked above.
        if (FileOrg.Properties.Settings.Default.UseCopyOrMove == true)
        {
            aiForm = new FileProgressForm(FileOperations.CopyMoveMode.Copy, aiType, null);
        }
        else
        {
            aiForm = new FileProgressForm(FileOperations.CopyMoveMode.Move, aiType, null);
        }
        if (FileOrg.Properties.Settings.Default.MasterPath_use == true)
        {
            // opening the folder is a courtesy: where the system can't (Mono opens no folders), organizing goes on
            try
            {
                System.Diagnostics.Process.Start(FileOrg.Properties.Settings.Default.MasterPath);
            }
            catch (System.ComponentModel.Win32Exception)
            {
            }
        }
        // The flash timer is stopped while the modal progress form runs and restarted on every
        // path afterwards.
        flashTimer.Stop();
        System.Media.SoundPlayer aiSound;
        // If the progress form has already disposed itself, no dialog is shown and the code falls
        // through to the sound-and-reset tail at the end.
        if (aiForm.IsDisposed == false)
        {
            // On OK, the remote dequeue happens inside ShowResultsAndReset, so adding a RemoveAt
            // in this branch would remove a second pending item.
            if (aiForm.ShowDialog() == DialogResult.OK)
            {
                aiSound = new System.Media.SoundPlayer(Path.GetDirectoryName(Application.ExecutablePath) + StringLookup.Get(-259603999));
                aiSound.Play();
                flashTimer.Start();
                Program.appService.UpdateStatus(string.Empty, AppServices.AccessLevel.Normal);
                ShowResultsAndReset();
                if (AppState.IsRemoteRequest == true)
                    return;
                // Answering Yes empties all four list views; No keeps them and drops only entries
                // whose files no longer exist, which after a move are the ones just transferred.
                if (MessageBox.Show(StringLookup.Get(-259604015), StringLookup.Get(-259604211), MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    musicList.Items.Clear();
                    imageList.Items.Clear();
                    videoList.Items.Clear();
                    otherList.Items.Clear();
                }
                else
                {
                    PruneMissingFiles();
                }
            }
            else
            {
                flashTimer.Start();
                if (AppState.IsRemoteRequest == true)
                {
                    PendingItems.RemoveAt(0);
                    AppState.IsBusy = false;
                }
                Program.appService.UpdateStatus(string.Empty, AppServices.AccessLevel.Normal);
                PruneMissingFiles();
            }
            WindowState = FormWindowState.Normal;
            return;
        }
        System.Media.SoundPlayer aiSound2 = new System.Media.SoundPlayer(Path.GetDirectoryName(Application.ExecutablePath) + StringLookup.Get(-259603999));
        aiSound2.Play();
        flashTimer.Start();
        if (AppState.IsRemoteRequest == true)
        {
            PendingItems.RemoveAt(0);
            AppState.IsBusy = false;
        }
        WindowState = FormWindowState.Normal;
    }
    /// <summary>
    /// For remote requests, the flag reset, dequeue, list clearing and results dialog all run in
    /// one try block whose exceptions are swallowed; if PendingItems is empty, RemoveAt throws and
    /// the remaining steps, including clearing the lists, are skipped silently.
    /// </summary>
    public void ShowResultsAndReset()
    {
        if (AppState.IsRemoteRequest == true)
        {
            try
            {
                AppState.IsRequestPending = false;
                PendingItems.RemoveAt(0);
                AppState.IsBusy = false;
                musicList.Items.Clear();
                imageList.Items.Clear();
                videoList.Items.Clear();
                otherList.Items.Clear();
                if (FileOrg.Properties.Settings.Default.ShowResult)
                {
                    ConfigForm resultsForm = new ConfigForm();
                    resultsForm.ShowDialog();
                }
            }
            catch (Exception)
            {
            }
        }
        else
        {
            // Local runs keep their lists here; StartOrganize asks the user afterwards whether to
            // clear them.
            if (FileOrg.Properties.Settings.Default.ShowResult)
            {
                ConfigForm resultsForm = new ConfigForm();
                resultsForm.ShowDialog();
            }
        }
    }
    private void OnStartClicked(object sender, System.EventArgs e)
    {
        StartOrganize();
    }
    /// <summary>
    /// The call order fixes the order of items in the result: all videos, then images, then music,
    /// then other files. The progress form and SourceFolders follow that order.
    /// </summary>
    private List<FileOperations.FileItem> CollectFiles()
    {
        List<FileOperations.FileItem> aiComparorList = new List<FileOperations.FileItem>();
        CollectVideoFiles(ref aiComparorList);
        CollectImageFiles(ref aiComparorList);
        CollectMusicFiles(ref aiComparorList);
        CollectOtherFiles(ref aiComparorList);
        return aiComparorList;
    }
    /// <summary>
    /// For each file in AppState.OtherFiles, builds a target path either from the Layouts field
    /// sequence or as base folder plus file name, and adds the pair only if an equal item isn't
    /// already present.
    /// </summary>
    private void CollectOtherFiles(ref List<FileOperations.FileItem> aiList)
    {
        FileOperations.FileItem aiIntItem;
        // The field names are copied into an array once per call because BuildTargetPath consumes
        // them as an array and slices them on each recursion.
        string[] aiFormat = new string[Layouts.entryNames.Count];
        Layouts.entryNames.CopyTo(aiFormat);
        for (int aiInt = 0; aiInt < AppState.OtherFiles.Count; aiInt++)
        {
            string aiIntFormat;
            // BuildTargetPath indexes aiFields[0], so it is only called when at least one field is
            // configured; otherwise the file goes flat into the category folder.
            if (Layouts.entryNames.Count > 0)
            {
                if (masterPathCheck.Checked == true)
                {
                    aiIntFormat = BuildTargetPath(AppState.MasterPath + StringLookup.Get(-259604125), AppState.OtherFiles[aiInt], aiFormat);
                }
                else
                {
                    aiIntFormat = BuildTargetPath(Layouts.outputFolder + StringLookup.Get(-259604116), AppState.OtherFiles[aiInt], aiFormat);
                }
            }
            else
            {
                if (masterPathCheck.Checked == true)
                {
                    aiIntFormat = AppState.MasterPath + StringLookup.Get(-259604125) + AppState.OtherFiles[aiInt].FileName;
                }
                else
                {
                    aiIntFormat = Layouts.outputFolder + StringLookup.Get(-259604116) + AppState.OtherFiles[aiInt].FileName;
                }
            }
            aiIntItem = new FileOperations.FileItem(AppState.OtherFiles[aiInt].FullPath, aiIntFormat);
            // Counts and byte totals grow only for items actually added, so a duplicate pair is
            // neither transferred twice nor counted twice.
            if (!aiList.Contains(aiIntItem))
            {
                aiList.Add(aiIntItem);
                AppState.Stats.OtherCount++;
                // FileInfo.Length reads the file on disk, so the source file has to exist at this
                // point.
                AppState.Stats.TotalBytes += new FileInfo(aiIntItem.Source).Length;
            }
        }
    }
    /// <summary>
    /// Same structure as CollectOtherFiles, using MusicStore's field list and output folder and
    /// updating Stats.MusicCount.
    /// </summary>
    private void CollectMusicFiles(ref List<FileOperations.FileItem> aiList)
    {
        FileOperations.FileItem aiIntItem;
        string[] aiFormat = new string[MusicStore.entryNames.Count];
        MusicStore.entryNames.CopyTo(aiFormat);
        for (int aiInt = 0; aiInt < AppState.MusicFiles.Count; aiInt++)
        {
            string aiIntFormat;
            if (MusicStore.entryNames.Count > 0)
            {
                if (masterPathCheck.Checked == true)
                {
                    aiIntFormat = BuildTargetPath(AppState.MasterPath + StringLookup.Get(-259604140), AppState.MusicFiles[aiInt], aiFormat);
                }
                else
                {
                    aiIntFormat = BuildTargetPath(MusicStore.outputFolder + StringLookup.Get(-259604116), AppState.MusicFiles[aiInt], aiFormat);
                }
            }
            else
            {
                if (masterPathCheck.Checked == true)
                {
                    aiIntFormat = AppState.MasterPath + StringLookup.Get(-259604140) + AppState.MusicFiles[aiInt].FileName;
                }
                else
                {
                    aiIntFormat = MusicStore.outputFolder + StringLookup.Get(-259604116) + AppState.MusicFiles[aiInt].FileName;
                }
            }
            aiIntItem = new FileOperations.FileItem(AppState.MusicFiles[aiInt].FullPath, aiIntFormat);
            if (!aiList.Contains(aiIntItem))
            {
                aiList.Add(aiIntItem);
                AppState.Stats.MusicCount++;
                AppState.Stats.TotalBytes += new FileInfo(aiIntItem.Source).Length;
            }
        }
    }
    /// <summary>
    /// Same structure as CollectOtherFiles, using ImageStore's field list and output folder and
    /// updating Stats.ImageCount.
    /// </summary>
    private void CollectImageFiles(ref List<FileOperations.FileItem> aiList)
    {
        FileOperations.FileItem aiIntItem;
        string[] aiFormat = new string[ImageStore.entryNames.Count];
        ImageStore.entryNames.CopyTo(aiFormat);
        for (int aiInt = 0; aiInt < AppState.ImageFiles.Count; aiInt++)
        {
            string aiIntFormat;
            if (ImageStore.entryNames.Count > 0)
            {
                if (masterPathCheck.Checked == true)
                {
                    aiIntFormat = BuildTargetPath(AppState.MasterPath + StringLookup.Get(-259604155), AppState.ImageFiles[aiInt], aiFormat);
                }
                else
                {
                    aiIntFormat = BuildTargetPath(ImageStore.outputFolder + StringLookup.Get(-259604116), AppState.ImageFiles[aiInt], aiFormat);
                }
            }
            else
            {
                if (masterPathCheck.Checked == true)
                {
                    aiIntFormat = AppState.MasterPath + StringLookup.Get(-259604155) + AppState.ImageFiles[aiInt].FileName;
                }
                else
                {
                    aiIntFormat = ImageStore.outputFolder + StringLookup.Get(-259604116) + AppState.ImageFiles[aiInt].FileName;
                }
            }
            aiIntItem = new FileOperations.FileItem(AppState.ImageFiles[aiInt].FullPath, aiIntFormat);
            if (!aiList.Contains(aiIntItem))
            {
                aiList.Add(aiIntItem);
                AppState.Stats.ImageCount++;
                AppState.Stats.TotalBytes += new FileInfo(aiIntItem.Source).Length;
            }
        }
    }
    /// <summary>
    /// Same structure as CollectOtherFiles, using VideoStore's field list and output folder and
    /// updating Stats.VideoCount.
    /// </summary>
    private void CollectVideoFiles(ref List<FileOperations.FileItem> aiList)
    {
        FileOperations.FileItem aiIntItem;
        string[] aiFormat = new string[VideoStore.entryNames.Count];
        VideoStore.entryNames.CopyTo(aiFormat);
        for (int aiInt = 0; aiInt < AppState.VideoFiles.Count; aiInt++)
        {
            string aiIntFormat;
            if (VideoStore.entryNames.Count > 0)
            {
                if (masterPathCheck.Checked == true)
                {
                    aiIntFormat = BuildTargetPath(AppState.MasterPath + StringLookup.Get(-259604298), AppState.VideoFiles[aiInt], aiFormat);
                }
                else
                {
                    aiIntFormat = BuildTargetPath(VideoStore.outputFolder + StringLookup.Get(-259604116), AppState.VideoFiles[aiInt], aiFormat);
                }
            }
            else
            {
                if (masterPathCheck.Checked == true)
                {
                    aiIntFormat = AppState.MasterPath + StringLookup.Get(-259604298) + AppState.VideoFiles[aiInt].FileName;
                }
                else
                {
                    aiIntFormat = VideoStore.outputFolder + StringLookup.Get(-259604116) + AppState.VideoFiles[aiInt].FileName;
                }
            }
            aiIntItem = new FileOperations.FileItem(AppState.VideoFiles[aiInt].FullPath, aiIntFormat);
            if (!aiList.Contains(aiIntItem))
            {
                aiList.Add(aiIntItem);
                AppState.Stats.VideoCount++;
                AppState.Stats.TotalBytes += new FileInfo(aiIntItem.Source).Length;
            }
        }
    }
    /// <summary>
    /// Rebuilds AppState.OtherFiles from the list view, keeping only items whose tag passes
    /// Layouts.ValidateFields; items that fail stay visible but are excluded from the run.
    /// </summary>
    private void UpdateOtherSelection()
    {
        AppState.OtherFiles.Clear();
        for (int aiInt = 0; aiInt < otherList.Items.Count; aiInt++)
        {
            FileTagLoader aiDoc = otherList.Items[aiInt].Tag as FileTagLoader;
            bool aiInclusive = Layouts.ValidateFields(aiDoc);
            if (aiInclusive == true)
            {
                AppState.OtherFiles.Add(aiDoc);
            }
        }
    }
    /// <summary>
    /// Like UpdateOtherSelection, but for the music list view filtered by
    /// MusicStore.ValidateFields.
    /// </summary>
    private void UpdateMusicSelection()
    {
        //Audio
        AppState.MusicFiles.Clear();
        for (int aiInt = 0; aiInt < musicList.Items.Count; aiInt++)
        {
            MusicFile aiAud = musicList.Items[aiInt].Tag as MusicFile;
            bool aiInclusive = MusicStore.ValidateFields(aiAud);
            if (aiInclusive == true)
            {
                AppState.MusicFiles.Add(aiAud);
            }
        }
    }
    /// <summary>
    /// Inserts one folder named by the file's upper-cased first letter: folder "Out&lt;sep&gt;",
    /// letter "b" and name "x.mp3" give "Out&lt;sep&gt;B&lt;sep&gt;x.mp3", where &lt;sep&gt; is the
    /// looked-up separator.
    /// </summary>
    private string AppendFirstLetterFolder(string aiFolder, BaseFileItem aiFile)
    {
        return aiFolder + aiFile.FirstLetter.ToUpper() + StringLookup.Get(-259604116) + aiFile.FileName;
    }
    /// <summary>
    /// Strips at most two matching characters from each end, alternating end and start. With "-" as
    /// the character, "--a-" becomes "--a", then "-a", then "a". Each strip removes exactly one
    /// character, whatever the length of aiChar.
    /// </summary>
    private string TrimMatchingChar(string aiText, string aiChar)
    {
        if (aiText.EndsWith(aiChar))
        {
            aiText = aiText.Remove(aiText.Length - 1);
        }
        if (aiText.StartsWith(aiChar))
        {
            aiText = aiText.Remove(0, 1);
        }
        if (aiText.EndsWith(aiChar))
        {
            aiText = aiText.Remove(aiText.Length - 1);
        }
        if (aiText.StartsWith(aiChar))
        {
            aiText = aiText.Remove(0, 1);
        }
        return aiText;
    }
    /// <summary>
    /// Recursive cleaner: each level with aiDepth above 0 runs one removal pass and then calls
    /// itself with aiDepth - 1. At depth 0 it only trims edge characters and title-cases, so
    /// BuildTargetPath's depth 5 gives five removal passes followed by one title-casing.
    /// </summary>
    public string SanitizeName(string aiText, int aiDepth, bool aiNumeric)
    {
        TextInfo aiTextInfo;
        if (aiDepth == 0)
        {
            // The depth-0 step strips listed characters from both ends (up to two each) before
            // title-casing with the looked-up culture; ToTitleCase leaves words that are entirely
            // upper case unchanged.
            aiText = TrimMatchingChar(aiText, StringLookup.Get(-259604313));
            aiText = TrimMatchingChar(aiText, StringLookup.Get(-259602836));
            aiText = TrimMatchingChar(aiText, StringLookup.Get(-259604305));
            aiText = TrimMatchingChar(aiText, StringLookup.Get(-259603688));
            aiText = TrimMatchingChar(aiText, StringLookup.Get(-259604329));
            aiText = TrimMatchingChar(aiText, StringLookup.Get(-259604321));
            aiText = TrimMatchingChar(aiText, StringLookup.Get(-259604345));
            aiTextInfo = new CultureInfo(StringLookup.Get(-259604337), false).TextInfo;
            return aiTextInfo.ToTitleCase(aiText);
        }
        string aiResult = aiText;
        if (removeWebsiteLinksItem.Checked == true)
        {
            string aiPattern1 = StringLookup.Get(-259604229);
            // Matches are taken from the original text but removed from the running result, so
            // text removed by an earlier pattern is simply not found again by Replace.
            MatchCollection aiMatches1 = Regex.Matches(aiText, aiPattern1, RegexOptions.IgnoreCase);
            for (int aiIndex1 = 0; aiIndex1 < aiMatches1.Count; aiIndex1++)
            {
                aiResult = aiResult.Replace(aiMatches1[aiIndex1].Value, string.Empty);
            }
            string aiPattern2 = StringLookup.Get(-259601556);
            MatchCollection aiMatches2 = Regex.Matches(aiResult, aiPattern2, RegexOptions.IgnoreCase);
            for (int aiIndex2 = 0; aiIndex2 < aiMatches2.Count; aiIndex2++)
            {
                aiResult = aiResult.Replace(aiMatches2[aiIndex2].Value, string.Empty);
            }
            string aiPattern3 = StringLookup.Get(-259601761);
            MatchCollection aiMatches3 = Regex.Matches(aiResult, aiPattern3, RegexOptions.IgnoreCase);
            for (int aiIndex2 = 0; aiIndex2 < aiMatches3.Count; aiIndex2++)
            {
                aiResult = aiResult.Replace(aiMatches3[aiIndex2].Value, string.Empty);
            }
        }
        // Colons and double quotes become underscores, and the looked-up separator is swapped for
        // another string, so a tag value can't add extra folder levels.
        aiResult = aiResult.Replace(':', '_').Replace(StringLookup.Get(-259604116), StringLookup.Get(-259601888)).ToString().Replace('"', '_');
        aiResult = aiResult.Replace(StringLookup.Get(-259601880), string.Empty);
        aiResult = aiResult.Replace(StringLookup.Get(-259601897), string.Empty);
        aiResult = aiResult.Replace(StringLookup.Get(-259601891), string.Empty);
        aiResult = aiResult.Replace(StringLookup.Get(-259601910), string.Empty);
        aiResult = aiResult.Replace(StringLookup.Get(-259601802), string.Empty);
        aiResult = aiResult.Replace(StringLookup.Get(-259604345), string.Empty);
        // Trimming between the removal groups keeps whitespace left by one group from shielding
        // the prefixes and suffixes tested by the next.
        aiResult = aiResult.Trim();
        aiResult = aiResult.Replace(StringLookup.Get(-259601823), string.Empty);
        aiResult = aiResult.Replace(StringLookup.Get(-259601816), string.Empty);
        aiResult = aiResult.Replace(StringLookup.Get(-259601834), string.Empty);
        aiResult = aiResult.Replace(StringLookup.Get(-259601853), string.Empty);
        aiResult = aiResult.Replace(StringLookup.Get(-259601841), string.Empty);
        aiResult = aiResult.Trim();
        aiResult = aiResult.Replace(StringLookup.Get(-259601990), string.Empty);
        aiResult = aiResult.Replace(StringLookup.Get(-259602016), string.Empty);
        aiResult = aiResult.Replace(StringLookup.Get(-259602003), string.Empty);
        aiResult = aiResult.Replace(StringLookup.Get(-259602023), string.Empty);
        aiResult = aiResult.Replace(StringLookup.Get(-259602044), string.Empty);
        aiResult = aiResult.Replace(StringLookup.Get(-259601933), string.Empty);
        aiResult = aiResult.Replace(StringLookup.Get(-259601928), string.Empty);
        aiResult = aiResult.Replace(StringLookup.Get(-259601946), string.Empty);
        aiResult = aiResult.Replace(StringLookup.Get(-259601961), string.Empty);
        aiResult = aiResult.Replace(StringLookup.Get(-259601983), string.Empty);
        aiResult = aiResult.Replace(StringLookup.Get(-259601972), string.Empty);
        aiResult = aiResult.Trim();
        aiResult = aiResult.Replace(StringLookup.Get(-259602119), StringLookup.Get(-259602144));
        // Each suffix test removes a fixed count (1, 3, 2, 1, 1 characters), so each count has to
        // match the length of the string it follows.
        if (aiResult.EndsWith(StringLookup.Get(-259604313)))
        {
            aiResult = aiResult.Remove(aiResult.Length - 1);
        }
        aiResult = aiResult.Trim();
        if (aiResult.EndsWith(StringLookup.Get(-259602136)))
        {
            aiResult = aiResult.Remove(aiResult.Length - 3);
        }
        aiResult = aiResult.Trim();
        if (aiResult.EndsWith(StringLookup.Get(-259602154)))
        {
            aiResult = aiResult.Remove(aiResult.Length - 2);
        }
        aiResult = aiResult.Trim();
        if (aiResult.EndsWith(StringLookup.Get(-259602147)))
        {
            aiResult = aiResult.Remove(aiResult.Length - 1);
        }
        aiResult = aiResult.Trim();
        if (aiResult.EndsWith(StringLookup.Get(-259602171)))
        {
            aiResult = aiResult.Remove(aiResult.Length - 1);
        }
        aiResult = aiResult.Trim();
        // Both the placeholder checks below run after the deeper passes, so at every level above 0
        // the returned value is either non-empty text or the looked-up placeholder.
        aiResult = SanitizeName(aiResult, aiDepth - 1, aiNumeric);
        // Numeric values skip the symbols-only test, so an integer tag made only of listed
        // characters survives as-is.
        if (aiNumeric == false)
        {
            if (ConsistsOnlyOfSymbols(aiResult) == true)
                return StringLookup.Get(-259602163);
        }
        if (aiResult == string.Empty)
            return StringLookup.Get(-259602163);
        return aiResult;
    }
    /// <summary>
    /// Returns true only when every character of the text is one of the ten looked-up symbols,
    /// recursing on the remainder after each match; "" is true and "ab" is false at its first
    /// character. Recursion depth equals the text length.
    /// </summary>
    private bool ConsistsOnlyOfSymbols(string aiText)
    {
        if (aiText == string.Empty)
            return true;
        string aiFirst = aiText.Substring(0, 1);
        if (aiFirst == StringLookup.Get(-259602049))
        {
            if (ConsistsOnlyOfSymbols(aiText.Substring(1, aiText.Length - 1)))
                return true;
            return false;
        }
        if (aiFirst == StringLookup.Get(-259602073))
        {
            if (ConsistsOnlyOfSymbols(aiText.Substring(1, aiText.Length - 1)))
                return true;
            return false;
        }
        if (aiFirst == StringLookup.Get(-259602065))
        {
            if (ConsistsOnlyOfSymbols(aiText.Substring(1, aiText.Length - 1)))
                return true;
            return false;
        }
        if (aiFirst == StringLookup.Get(-259602089))
        {
            if (ConsistsOnlyOfSymbols(aiText.Substring(1, aiText.Length - 1)))
                return true;
            return false;
        }
        if (aiFirst == StringLookup.Get(-259602081))
        {
            if (ConsistsOnlyOfSymbols(aiText.Substring(1, aiText.Length - 1)))
                return true;
            return false;
        }
        if (aiFirst == StringLookup.Get(-259602105))
        {
            if (ConsistsOnlyOfSymbols(aiText.Substring(1, aiText.Length - 1)))
                return true;
            return false;
        }
        if (aiFirst == StringLookup.Get(-259602097))
        {
            if (ConsistsOnlyOfSymbols(aiText.Substring(1, aiText.Length - 1)))
                return true;
            return false;
        }
        if (aiFirst == StringLookup.Get(-259602249))
        {
            if (ConsistsOnlyOfSymbols(aiText.Substring(1, aiText.Length - 1)))
                return true;
            return false;
        }
        if (aiFirst == StringLookup.Get(-259602241))
        {
            if (ConsistsOnlyOfSymbols(aiText.Substring(1, aiText.Length - 1)))
                return true;
            return false;
        }
        if (aiFirst == StringLookup.Get(-259602265))
        {
            if (ConsistsOnlyOfSymbols(aiText.Substring(1, aiText.Length - 1)))
                return true;
            return false;
        }
        return false;
    }
    /// <summary>
    /// Appends one folder level per entry in aiFields, read by reflection from the file's tag, and
    /// finishes with the file name on the last entry. aiFields must be non-empty, each name must be
    /// a public field of the matching tag type, and an unrecognized file type yields an empty
    /// string.
    /// </summary>
    public string BuildTargetPath(string aiPath, object aiFile, string[] aiFields)
    {
        VideoFile aiVideo;
        MusicFile aiMusic;
        FileOrg.ImageFile aiImage;
        FileTagLoader aiOther;
        if ((aiVideo = aiFile as VideoFile) != null)
        {
            FieldInfo aiField = typeof(VideoFile.VideoTag).GetField(aiFields[0]);
            object aiValue = aiField.GetValue(aiVideo.Tag);
            string aiName;
            // Integer fields are sanitized with aiNumeric true, so their values bypass the
            // symbols-only fallback.
            if (aiField.FieldType != typeof(int))
            {
                aiName = SanitizeName(aiValue.ToString(), 5, false);
            }
            else
            {
                aiName = SanitizeName(aiValue.ToString(), 5, true);
            }
            DirectoryInfo aiDir;
            // When sanitizing yields the placeholder and the folder-name option is on, the name of
            // the directory containing the file is used instead.
            if (aiName == StringLookup.Get(-259602163) && useFolderNameItem.Checked == true)
            {
                aiDir = new DirectoryInfo(aiVideo.FullPath);
                aiName = aiDir.Parent.Name;
            }
            // The separator follows each segment: base "Out<sep>" with fields [Artist, Album]
            // gives "Out<sep>A<sep>B<sep>file.mp3".
            aiPath += aiName + StringLookup.Get(-259604116);
            if (aiFields.Length == 1)
            {
                aiPath.Remove(aiPath.Length - 1, 1);
                aiPath += aiVideo.FileName;
                return aiPath;
            }
            else
            {
                // The tail of the field array is copied into a new array for the recursive call;
                // the path built so far is carried as aiPath.
                string[] aiRest = new string[aiFields.Length - 1];
                for (int aiInt = 0; aiInt < aiRest.Length; aiInt++)
                {
                    aiRest[aiInt] = aiFields[aiInt + 1];
                }
                return BuildTargetPath(aiPath, aiFile, aiRest);
            }
        }
        else if ((aiMusic = aiFile as MusicFile) != null)
        {
            FieldInfo aiField = typeof(MusicFile.MusicTag).GetField(aiFields[0]);
            object aiValue = aiField.GetValue(aiMusic.Tag);
            string aiName;
            if (aiField.FieldType != typeof(int))
            {
                aiName = SanitizeName(aiValue.ToString(), 5, false);
            }
            else
            {
                aiName = SanitizeName(aiValue.ToString(), 5, true);
            }
            DirectoryInfo aiDir;
            if (aiName == StringLookup.Get(-259602163) && useFolderNameItem.Checked == true)
            {
                aiDir = new DirectoryInfo(aiMusic.FullPath);
                aiName = aiDir.Parent.Name;
            }
            aiPath += aiName + StringLookup.Get(-259604116);
            if (aiFields.Length == 1)
            {
                aiPath.Remove(aiPath.Length - 1, 1);
                aiPath += aiMusic.FileName;
                return aiPath;
            }
            else
            {
                string[] aiRest = new string[aiFields.Length - 1];
                for (int aiInt = 0; aiInt < aiRest.Length; aiInt++)
                {
                    aiRest[aiInt] = aiFields[aiInt + 1];
                }
                return BuildTargetPath(aiPath, aiFile, aiRest);
            }
        }
        else if ((aiImage = aiFile as FileOrg.ImageFile) != null)
        {
            FieldInfo aiField = typeof(FileOrg.ImageFile.ImageTag).GetField(aiFields[0]);
            object aiValue = aiField.GetValue(aiImage.Tag);
            string aiName;
            // Date fields are sanitized as numeric, have two looked-up characters replaced, and
            // are then cut at the first occurrence of another looked-up string, so only the part
            // before it becomes the folder name.
            if (aiField.FieldType == typeof(DateTime))
            {
                string aiDate = SanitizeName(aiValue.ToString(), 5, true).Replace(StringLookup.Get(-259604116), StringLookup.Get(-259601888)).Replace(StringLookup.Get(-259602257), StringLookup.Get(-259601888));
                aiPath += aiDate.Substring(0, aiDate.IndexOf(StringLookup.Get(-259602144))) + StringLookup.Get(-259604116);
            }
            else
            {
                if (aiField.FieldType != typeof(int))
                {
                    aiName = SanitizeName(aiValue.ToString(), 5, false);
                }
                else
                {
                    aiName = SanitizeName(aiValue.ToString(), 5, true);
                }
                DirectoryInfo aiDir;
                if (aiName == StringLookup.Get(-259602163) && useFolderNameItem.Checked == true)
                {
                    aiDir = new DirectoryInfo(aiImage.FullPath);
                    aiName = aiDir.Parent.Name;
                }
                aiPath += aiName + StringLookup.Get(-259604116);
            }
            if (aiFields.Length == 1)
            {
                aiPath.Remove(aiPath.Length - 1, 1);
                aiPath += aiImage.FileName;
                return aiPath;
            }
            string[] aiRest = new string[aiFields.Length - 1];
            for (int aiInt = 0; aiInt < aiRest.Length; aiInt++)
            {
                aiRest[aiInt] = aiFields[aiInt + 1];
            }
            return BuildTargetPath(aiPath, aiFile, aiRest);
        }
        else if ((aiOther = aiFile as FileTagLoader) != null)
        {
            // Mirrors the image branch, using FileTagLoader.OtherTag for field lookup and the same
            // date handling.
            FieldInfo aiField = typeof(FileTagLoader.OtherTag).GetField(aiFields[0]);
            object aiValue = aiField.GetValue(aiOther.Tag);
            string aiName;
            if (aiField.FieldType == typeof(DateTime))
            {
                string aiDate = SanitizeName(aiValue.ToString(), 5, true).Replace(StringLookup.Get(-259604116), StringLookup.Get(-259601888)).Replace(StringLookup.Get(-259602257), StringLookup.Get(-259601888));
                aiPath += aiDate.Substring(0, aiDate.IndexOf(StringLookup.Get(-259602144))) + StringLookup.Get(-259604116);
            }
            else
            {
                if (aiField.FieldType != typeof(int))
                {
                    aiName = SanitizeName(aiValue.ToString(), 5, false);
                }
                else
                {
                    aiName = SanitizeName(aiValue.ToString(), 5, true);
                }
                DirectoryInfo aiDir;
                if (aiName == StringLookup.Get(-259602163) && useFolderNameItem.Checked == true)
                {
                    aiDir = new DirectoryInfo(aiOther.FullPath);
                    aiName = aiDir.Parent.Name;
                }
                aiPath += aiName + StringLookup.Get(-259604116);
            }
            if (aiFields.Length == 1)
            {
                aiPath.Remove(aiPath.Length - 1, 1);
                aiPath += aiOther.FileName;
                return aiPath;
            }
            string[] aiRest = new string[aiFields.Length - 1];
            for (int aiInt = 0; aiInt < aiRest.Length; aiInt++)
            {
                aiRest[aiInt] = aiFields[aiInt + 1];
            }
            return BuildTargetPath(aiPath, aiFile, aiRest);
        }
        return string.Empty;
    }
    /// <summary>
    /// Like UpdateOtherSelection, but for the video list view filtered by
    /// VideoStore.ValidateFields.
    /// </summary>
    private void UpdateVideoSelection()
    {
        //Video
        AppState.VideoFiles.Clear();
        for (int aiInt = 0; aiInt < videoList.Items.Count; aiInt++)
        {
            VideoFile aiVdo = videoList.Items[aiInt].Tag as VideoFile;
            bool aiInclusive = VideoStore.ValidateFields(aiVdo);
            if (aiInclusive == true)
            {
                AppState.VideoFiles.Add(aiVdo);
            }
        }
    }
    /// <summary>
    /// The count is captured once and index 0 of CheckedItems is removed each time because the
    /// checked collection shrinks after every removal; any exception ends the loop early.
    /// </summary>
    private void OnRemoveCheckedClicked(object sender, System.EventArgs e)
    {
        int aiCount = musicList.CheckedItems.Count;
        for (int aiInt = 0; aiInt < aiCount; aiInt++)
        {
            try
            {
                musicList.Items.Remove(musicList.CheckedItems[0]);
            }
            catch (System.Exception)
            {
                break;
            }
        }
    }
    /// <summary>
    /// The detail label is filled only for an item that fails validation, showing what
    /// TagPreviewForm reports for it; the tag panel shows the selection either way.
    /// </summary>
    private void OnOtherSelectionChanged(object sender, System.EventArgs e)
    {
        detailLabel.Text = string.Empty;
        if (otherList.SelectedItems.Count == 1)
        {
            // The direct cast throws if a selected item's Tag is not a FileTagLoader.
            FileTagLoader aiOther = (FileTagLoader)otherList.SelectedItems[0].Tag;
            if (Layouts.ValidateFields(aiOther) == false)
            {
                detailLabel.Text = new TagPreviewForm(aiOther, FileOperations.MediaKind.Other).BuildDetailText(aiOther);
            }
            tagPanel.ShowTag(aiOther.Tag);
        }
    }
    private void OnMusicSelectionChanged(object sender, System.EventArgs e)
    {
        if (musicList.SelectedItems.Count == 1)
        {
            BaseFileItem aiItmContAudItem = (BaseFileItem)musicList.SelectedItems[0].Tag;
            // A new MusicFile is built from the path, so the tags are read again from disk rather
            // than taken from the object stored in Tag.
            MusicFile aiItmContAudMp3 = new MusicFile(aiItmContAudItem.FullPath);
            if (MusicStore.ValidateFields(aiItmContAudMp3) == false)
            {
                detailLabel.Text = new TagPreviewForm(aiItmContAudMp3, FileOperations.MediaKind.Music).BuildDetailText(aiItmContAudMp3);
            }
            else
            {
                detailLabel.Text = string.Empty;
            }
            tagPanel.ShowTag(aiItmContAudMp3.Tag);
            statusLabel.Text = StringLookup.Get(-259602281);
        }
        else
        {
            detailLabel.Text = string.Empty;
            statusLabel.Text = StringLookup.Get(-259602281);
        }
    }
    private void OnItemChecked(object sender, System.Windows.Forms.ItemCheckedEventArgs e)
    {
    }
    private void ResetStatusText(object sender, System.EventArgs e)
    {
        statusLabel.Text = StringLookup.Get(-259602281);
    }
    /// <summary>
    /// Same pattern as OnOtherSelectionChanged, using ImageStore's validation and the image media
    /// kind.
    /// </summary>
    private void OnImageSelectionChanged(object sender, System.EventArgs e)
    {
        detailLabel.Text = string.Empty;
        if (imageList.SelectedItems.Count == 1)
        {
            FileOrg.ImageFile aiImage = (FileOrg.ImageFile)imageList.SelectedItems[0].Tag;
            if (ImageStore.ValidateFields(aiImage) == false)
            {
                detailLabel.Text = new TagPreviewForm(aiImage, FileOperations.MediaKind.Image).BuildDetailText(aiImage);
            }
            tagPanel.ShowTag(aiImage.Tag);
        }
    }
    /// <summary>
    /// Only an existing directory is stored in AppState.MasterPath and saved to settings; other
    /// text leaves both unchanged.
    /// </summary>
    private void OnMasterPathChanged(object sender, System.EventArgs e)
    {
        if (Directory.Exists(masterPathBox.Text) == true)
        {
            AppState.MasterPath = masterPathBox.Text;
            FileOrg.Properties.Settings.Default.MasterPath = masterPathBox.Text;
            FileOrg.Properties.Settings.Default.Save();
            return;
        }
        else
        {
            return;
        }
    }
    private void OnImageSourceClick(object sender, System.EventArgs e)
    {
        if (ImageStore.ShowDialog() == DialogResult.OK)
        {
            RefreshTemplates();
        }
        // Set even when the dialog is cancelled, so any close of the image settings dialog counts
        // as a layout change.
        layoutChanged = true;
    }
    /// <summary>
    /// With no selection, SelectedItems[0] throws and the swallowed exception makes the click do
    /// nothing.
    /// </summary>
    private void OnShowDetailsClick(object sender, System.EventArgs e)
    {
        try
        {
            TagPreviewForm aiPreview = new TagPreviewForm(musicList.SelectedItems[0].Tag, FileOperations.MediaKind.Music);
            aiPreview.ShowDialog();
        }
        catch (Exception)
        {
        }
    }
    /// <summary>
    /// Passes the selected item's text to Process.Start; no selection or a failed start is ignored.
    /// </summary>
    private void OnOpenImageClick(object sender, System.EventArgs e)
    {
        //img
        try
        {
            Process.Start(imageList.SelectedItems[0].Text);
        }
        catch (Exception)
        {
        }
    }
    /// <summary>
    /// Like UpdateOtherSelection, but for the image list view filtered by
    /// ImageStore.ValidateFields.
    /// </summary>
    public void UpdateImageSelection()
    {
        //Image
        AppState.ImageFiles.Clear();
        for (int aiInt = 0; aiInt < imageList.Items.Count; aiInt++)
        {
            FileOrg.ImageFile aiImage = imageList.Items[aiInt].Tag as FileOrg.ImageFile;
            bool aiInclusive = ImageStore.ValidateFields(aiImage);
            if (aiInclusive == true)
            {
                AppState.ImageFiles.Add(aiImage);
            }
        }
    }
    /// <summary>
    /// EXIF-based variant that puts the separator before each segment and ends with ShortName. Each
    /// field name is looked up as an ExifLibrary.ExifTag member and then in the image's EXIF
    /// dictionary, read by reflection. aiFields must be non-empty because the tail array is sized
    /// Length - 1.
    /// </summary>
    public string BuildImagePath(string aiPath, FileOrg.ImageFile aiImage, string[] aiFields)
    {
        string[] aiRest = new string[aiFields.Length - 1];
        FieldInfo aiExifField = typeof(FileOrg.ImageFile).GetField(StringLookup.Get(-259602392));
        System.Collections.Generic.Dictionary<ExifLibrary.ExifTag, ExifLibrary.ExifProperty> aiExif = aiExifField.GetValue(aiImage) as System.Collections.Generic.Dictionary<ExifLibrary.ExifTag, ExifLibrary.ExifProperty>;
        FieldInfo aiTagField = typeof(ExifLibrary.ExifTag).GetField(aiFields[0]);
        object aiValue, aiTag;
        // Any failure, such as an unknown tag name, a tag missing from the dictionary or a failed
        // cast, replaces the segment with the looked-up fallback text instead of stopping the
        // path.
        try
        {
            aiTag = aiTagField.GetValue(aiTagField);
            aiValue = aiExif[(ExifLibrary.ExifTag)aiTag];
            // For the date tag the value becomes year, month and day joined by a looked-up
            // character without zero padding, so month 3 appears as "3", not "03".
            if (aiTag.ToString() == StringLookup.Get(-259602407))
            {
                ExifLibrary.ExifDateTime aiDateTime = (ExifLibrary.ExifDateTime)aiValue;
                aiValue = aiDateTime.Value.Year.ToString() + StringLookup.Get(-259601888) + aiDateTime.Value.Month.ToString() + StringLookup.Get(-259601888) + aiDateTime.Value.Day.ToString();
            }
        }
        catch (Exception)
        {
            aiValue = StringLookup.Get(-259602422);
        }
        aiPath = aiPath + StringLookup.Get(-259604116) + aiValue.ToString();
        for (int aiInt = 0; aiInt < aiRest.Length; aiInt++)
        {
            aiRest[aiInt] = aiFields[aiInt + 1];
        }
        if (aiFields.Length > 1)
            return BuildImagePath(aiPath, aiImage, aiRest);
        return aiPath + StringLookup.Get(-259604116) + aiImage.ShortName;
    }
}
