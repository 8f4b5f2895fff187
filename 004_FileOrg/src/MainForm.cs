using System;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.Skins;
using System.Diagnostics;
using System.IO;
using Yaowi.Common.Windows.Controls;
using Yaowi.Common.Collections;
using System.Collections.Generic;
using DevExpress.XtraTab;
using DevExpress.XtraEditors.Repository;
using StringComparer = Yaowi.Common.Collections.StringComparer;

public sealed partial class MainForm : XtraForm
{
	private TransferObject.Item currentItem;
	public List<TransferObject.Item> PendingItems;
	private bool layoutChanged;
	public SettingsDialog settingsDialog;
	public TemplateEditor<FileTagLoader.OtherTag, FileTagLoader> Layouts;
	public TemplateEditor<VideoFile.VideoTag, VideoFile> VideoStore;
	public TemplateEditor<FileOrg.ImageFile.ImageTag, FileOrg.ImageFile> ImageStore;
	public TemplateEditor<MusicFile.MusicTag, MusicFile> MusicStore;
	public FileCleanupForm AboutDialog;
	private static System.Windows.Forms.Timer flashTimer = new System.Windows.Forms.Timer();
	private static System.Diagnostics.Stopwatch elapsedWatch = new Stopwatch();
	private static ListViewItem pendingItem;
	private FileOperations.MediaKind pendingKind;
	public bool isProcessing;
	private System.Windows.Forms.ListView ActiveTabList;
	
	private string[] recentFiles;
	private FolderPickerDialog fileScanner;
	private ScanSession scanSession;
	private System.Collections.Generic.List<string> directoryPaths;
	
	private string statusMessage;
	private System.ComponentModel.IContainer components;
	internal System.Windows.Forms.MenuStrip mainMenu;
	internal System.Windows.Forms.ToolStripMenuItem fileMenuItem;
	internal System.Windows.Forms.ToolStripMenuItem editMenuItem;
	internal DevExpress.XtraTab.XtraTabControl mainTabs;
	internal DevExpress.XtraTab.XtraTabPage previewTab;
	internal System.Windows.Forms.StatusStrip statusBar;
	internal System.Windows.Forms.ToolStripMenuItem toolsMenuItem;
	internal System.Windows.Forms.ListView musicList;
	internal System.Windows.Forms.ColumnHeader nameColumn;
	internal DevExpress.XtraEditors.SimpleButton scanButton;
	internal System.Windows.Forms.GroupBox optionsGroup;
	internal DevExpress.XtraEditors.CheckEdit masterPathCheck;
	internal System.Windows.Forms.TextBox masterPathBox;
	internal System.Windows.Forms.ToolStripStatusLabel statusLabel;
	internal System.Windows.Forms.ToolStripMenuItem helpMenuItem;
	internal System.Windows.Forms.ToolStripProgressBar progressBar;
	internal System.ComponentModel.BackgroundWorker scanWorker;
	internal DevExpress.XtraTab.XtraTabPage imagesTab;
	internal DevExpress.XtraTab.XtraTabPage musicTab;
	internal System.Windows.Forms.ColumnHeader typeColumn;
	internal System.Windows.Forms.ColumnHeader sizeColumn;
	internal System.Windows.Forms.ColumnHeader dateColumn;
	internal DevExpress.XtraEditors.SimpleButton firstActionButton;
	internal DevExpress.XtraEditors.SimpleButton secondActionButton;
	internal DevExpress.XtraEditors.SimpleButton imageProfileButton;
	internal DevExpress.XtraEditors.SimpleButton otherProfileButton;
	internal System.Windows.Forms.ToolStripMenuItem optionsMenuItem;
	internal System.Windows.Forms.ToolStripSeparator menuSeparator;
	internal System.Windows.Forms.ToolStripMenuItem startMenuItem;
	internal System.Windows.Forms.ToolStripMenuItem stopMenuItem;
	internal System.Windows.Forms.ToolStripMenuItem resetMenuItem;
	internal PropertyView tagPanel;
	internal DevExpress.XtraEditors.SimpleButton clearButton;
	internal System.Windows.Forms.ColumnHeader titleColumn;
	internal System.Windows.Forms.ColumnHeader lengthColumn;
	internal System.Windows.Forms.ColumnHeader bitrateColumn;
	internal System.Windows.Forms.ColumnHeader formatColumn;
	internal System.Windows.Forms.ColumnHeader pathColumnTwo;
	internal System.Windows.Forms.ContextMenuStrip listContextMenu;
	internal System.Windows.Forms.ToolStripMenuItem contextOpenItem;
	internal System.Windows.Forms.ToolStripSeparator contextSeparatorOne;
	internal System.Windows.Forms.ToolStripMenuItem contextRemoveItem;
	internal System.Windows.Forms.ToolStripMenuItem contextClearItem;
	internal System.Windows.Forms.ToolStripSeparator contextSeparatorTwo;
	internal System.Windows.Forms.ToolStripMenuItem contextPropertiesItem;
	internal System.Windows.Forms.ListView videoList;
	internal System.Windows.Forms.ColumnHeader videoNameColumn;
	internal System.Windows.Forms.ColumnHeader videoSizeColumn;
	internal System.Windows.Forms.ColumnHeader videoDurationColumn;
	internal System.Windows.Forms.ColumnHeader videoCodecColumn;
	internal System.Windows.Forms.ColumnHeader videoPathColumn;
	internal System.Windows.Forms.ListView imageList;
	internal System.Windows.Forms.ColumnHeader musicNameColumn;
	internal System.Windows.Forms.ColumnHeader musicArtistColumn;
	internal System.Windows.Forms.ColumnHeader musicAlbumColumn;
	internal System.Windows.Forms.ColumnHeader musicLengthColumn;
	internal System.Windows.Forms.ColumnHeader musicPathColumn;
	internal DevExpress.XtraTab.XtraTabPage otherTab;
	internal System.Windows.Forms.ToolStripSeparator fileMenuSeparator;
	internal System.Windows.Forms.ToolStripMenuItem profileMenuItem;
	internal System.Windows.Forms.ToolStripMenuItem musicMenu;
	internal System.Windows.Forms.ToolStripMenuItem imageMenu;
	internal System.Windows.Forms.ToolStripMenuItem undoMenuItem;
	internal System.Windows.Forms.ToolStripMenuItem otherMenu;
	internal DevExpress.XtraEditors.SimpleButton browseButton;
	internal DevExpress.XtraEditors.CheckEdit recursiveCheck;
	internal DevExpress.XtraEditors.CheckEdit imagesCheck;
	internal DevExpress.XtraEditors.CheckEdit imageCheck;
	internal DevExpress.XtraEditors.CheckEdit musicCheck;
	internal DevExpress.XtraEditors.CheckEdit othersCheck;
	internal System.Windows.Forms.ToolStripMenuItem viewMenuItem;
	internal System.Windows.Forms.ToolStripSeparator viewSeparator;
	internal System.Windows.Forms.ListView otherList;
	internal System.Windows.Forms.ColumnHeader otherNameColumn;
	internal System.Windows.Forms.ColumnHeader otherSizeColumn;
	internal System.Windows.Forms.ColumnHeader otherTypeColumn;
	internal System.Windows.Forms.ColumnHeader otherPathColumn;
	internal DevExpress.XtraEditors.SimpleButton cancelButton;
	internal DevExpress.XtraEditors.LabelControl pathLabel;
	internal System.Windows.Forms.ToolStripSeparator toolsSeparator;
	internal System.Windows.Forms.ToolStripMenuItem saveMenuItem;
	internal System.Windows.Forms.ToolStripMenuItem loadMenuItem;
	internal System.Windows.Forms.ToolStripMenuItem exportMenuItem;
	internal System.Windows.Forms.ToolStripMenuItem importMenuItem;
	internal System.Windows.Forms.ToolStripMenuItem sortMenuItem;
	internal System.Windows.Forms.ToolStripMenuItem filterMenuItem;
	internal System.Windows.Forms.ToolStripMenuItem groupMenuItem;
	private System.Windows.Forms.GroupBox modeGroup;
	internal System.Windows.Forms.RadioButton copyModeRadio;
	internal System.Windows.Forms.RadioButton moveModeRadio;
	private DevExpress.XtraEditors.LabelControl masterPathLabel;
	private DevExpress.XtraEditors.LabelControl countLabel;
	private DevExpress.XtraEditors.LabelControl sizeLabel;
	private System.Windows.Forms.ToolStripMenuItem removeWebsiteLinksItem;
	internal System.Windows.Forms.ToolStripMenuItem useFolderNameItem;
	private System.Windows.Forms.ToolStripMenuItem removeItemMenu;
	private System.Windows.Forms.Panel dropPanel;
	internal DevExpress.XtraEditors.SimpleButton applyButton;
	internal DevExpress.XtraEditors.LabelControl progressLabel;
	internal DevExpress.XtraEditors.SimpleButton pauseButton;
	internal DevExpress.XtraEditors.LabelControl elapsedLabel;
	internal DevExpress.XtraEditors.LabelControl remainingLabel;
	private DevExpress.XtraEditors.ProgressBarControl overallProgress;
	internal DevExpress.XtraEditors.SimpleButton resumeButton;
	internal DevExpress.XtraEditors.LabelControl messageLabel;
	private System.Windows.Forms.Panel contentPanel;
	private System.Windows.Forms.Panel emptyStatePanel;
	private DevExpress.XtraEditors.LabelControl imageCountLabel;
	private DevExpress.XtraEditors.LabelControl videoCountLabel;
	private DevExpress.XtraEditors.LabelControl musicCountLabel;
	private DevExpress.XtraEditors.LabelControl otherCountLabel;
	private DevExpress.XtraEditors.LabelControl totalSizeLabel;
	private DevExpress.XtraEditors.LabelControl timeLabel;
	private DevExpress.XtraEditors.LabelControl detailLabel;
	private DevExpress.XtraEditors.SimpleButton removeButton;
	private System.Windows.Forms.ToolStripMenuItem deleteMenuItem;
	private System.Windows.Forms.ToolStripSeparator deleteSeparator;
	internal System.Windows.Forms.ToolStripMenuItem toolboxMenuItem;
	private System.Windows.Forms.ToolTip toolTipHelper;
	private System.Windows.Forms.GroupBox destinationGroup;
	private System.Windows.Forms.GroupBox profilesGroup;
	private DevExpress.XtraEditors.SimpleButton okButton;
	private DevExpress.XtraEditors.SimpleButton confirmButton;
	private System.Windows.Forms.ToolStripMenuItem showResultItem;
	private DevExpress.XtraEditors.SimpleButton openFolderButton;
	private System.Windows.Forms.ContextMenuStrip layoutMenu;
	private DevExpress.XtraEditors.LabelControl noticeLabel;
	private System.Windows.Forms.ToolStripMenuItem autoSaveItem;
	private DevExpress.XtraEditors.SimpleButton saveButton;
	private DevExpress.XtraEditors.DropDownButton presetButton;
	private DevExpress.XtraEditors.ColorEdit colorPicker;
	private DevExpress.XtraEditors.MRUEdit recentPathEdit;
	private DevExpress.XtraTab.XtraTabPage settingsTab;
	private System.Windows.Forms.ToolStripComboBox skinComboBox;
	
	/// <summary>
	/// When AppState.IsRunning is true, the pipe server host is created and initialised before any
	/// control exists.
	/// </summary>
	public MainForm()
	{
		if (AppState.IsRunning == true) {
			AppState.PipeServerHost = new Bootstrapper();
			AppState.PipeServerHost.Initialize();
		}
		InitializeComponent();
		InitializeForm();
	}
	/// <summary>
	/// Items are appended and taken from index 0, so processing is first in, first out.
	/// PendingItems is null until InitializeForm creates it.
	/// </summary>
	public void EnqueueItem(TransferObject.Item item)
	{
		PendingItems.Add(item);
	}
	
	/// <summary>
	/// Any return inside the check skips everything after it, including creating PendingItems and
	/// scanSession and starting flashTimer.
	/// </summary>
	private void InitializeForm()
	{
		if ((AppState.IsRunning == true)) {
			this.Hide();
			this.ShowInTaskbar = false;
		}
		
		try {
			// Skin failures are ignored, so the skin combo box may stay empty.
			SkinManager.EnableFormSkins();
			foreach (SkinContainer skin in SkinManager.Default.Skins) {
				skinComboBox.Items.Add(skin.SkinName);
			}
		} catch (Exception ex) {
		}
		// The check below runs only when the ActiC setting differs from the literal. The first
		// line read must equal the executable's folder, and the second line, as a date, must be
		// less than seven days old. Any mismatch, expiry or read/parse failure shows TrialDialog
		// and returns.
		if (FileOrg.Properties.Settings.Default.ActiC != "uxmshrngthgmusicnlstpmpstrzm") {
			try {
				string[] sl = AppState.ExclusionLoader.ReadLicenseFile((Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + StringLookup.Get(-259603110)));
				if (sl[0] != Path.GetDirectoryName(Application.ExecutablePath)) {
					TrialDialog er = new TrialDialog(true);
					er.ShowDialog();
					return;
				}
				// Worked example: a stored date of day D plus 7 gives D+7. Once DateTime.Now
				// passes that point, the expiry branch runs.
				DateTime timex = Convert.ToDateTime(sl[1]).AddDays(7);
				
				if (timex < DateTime.Now) {
					TrialDialog e = new TrialDialog(true);
					e.ShowDialog();
					File.Delete(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + StringLookup.Get(-259603122));
					return;
				}
			} catch (Exception ex) {
				TrialDialog e = new TrialDialog(true);
				e.ShowDialog();
				return;
			}
		}
		//if you do not wish to have a trial period the application will load from here
		
		PendingItems = new List<TransferObject.Item>();
		scanSession = new ScanSession();
		// 250 ms gives four ticks a second. The queue, the remove button and the empty state
		// update at that rate.
		flashTimer.Interval = 250;
		flashTimer.Tick += OnScanTick;
		flashTimer.Start();
		// The third line of the file is parsed as a bool and inverted: "True" unchecks
		// autoSaveItem and "False" checks it. A file with fewer than three lines throws here.
		if (File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + StringLookup.Get(-259603295))) {
			string[] st = File.ReadAllLines(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + StringLookup.Get(-259603295));
			bool checkCenter = Convert.ToBoolean(st[2]);
			if(checkCenter == true) {
				autoSaveItem.Checked = false;
			}
			else {
				autoSaveItem.Checked = true;
			}
			
		}
		fileScanner = new FolderPickerDialog();
		// Each sorter maps a column key to a comparer. NumericComparer keys sort by number, the
		// rest as strings.
		ListViewSorter listview = new ListViewSorter(musicList);
		listview.ColumnComparerCollection[StringLookup.Get(-259603298)] = new StringComparer();
		listview.ColumnComparerCollection[StringLookup.Get(-259603317)] = new StringComparer();
		listview.ColumnComparerCollection[StringLookup.Get(-259603210)] = new StringComparer();
		listview.ColumnComparerCollection[StringLookup.Get(-259603230)] = new StringComparer();
		listview.ColumnComparerCollection[StringLookup.Get(-259603218)] = new StringComparer();
		listview.ColumnComparerCollection[StringLookup.Get(-259603240)] = new StringComparer();
		ListViewSorter Sorter2 = new ListViewSorter(imageList);
		Sorter2.ColumnComparerCollection[StringLookup.Get(-259603298)] = new StringComparer();
		Sorter2.ColumnComparerCollection[StringLookup.Get(-259603259)] = new NumericComparer();
		Sorter2.ColumnComparerCollection[StringLookup.Get(-259603407)] = new NumericComparer();
		Sorter2.ColumnComparerCollection[StringLookup.Get(-259603396)] = new StringComparer();
		Sorter2.ColumnComparerCollection[StringLookup.Get(-259603240)] = new StringComparer();
		ListViewSorter Sorter3 = new ListViewSorter(videoList);
		Sorter3.ColumnComparerCollection[StringLookup.Get(-259603298)] = new StringComparer();
		Sorter3.ColumnComparerCollection[StringLookup.Get(-259603409)] = new StringComparer();
		Sorter3.ColumnComparerCollection[StringLookup.Get(-259603218)] = new NumericComparer();
		Sorter3.ColumnComparerCollection[StringLookup.Get(-259603430)] = new NumericComparer();
		Sorter3.ColumnComparerCollection[StringLookup.Get(-259603240)] = new StringComparer();
		ListViewSorter Sorter4 = new ListViewSorter(otherList);
		Sorter4.ColumnComparerCollection[StringLookup.Get(-259603298)] = new StringComparer();
		Sorter4.ColumnComparerCollection[StringLookup.Get(-259603409)] = new StringComparer();
		Sorter4.ColumnComparerCollection[StringLookup.Get(-259603452)] = new StringComparer();
		Sorter4.ColumnComparerCollection[StringLookup.Get(-259603240)] = new StringComparer();
		settingsDialog = new SettingsDialog();
		VideoStore = new TemplateEditor<VideoFile.VideoTag, VideoFile>(AppState.Criteria.VideoProfiles, StringLookup.Get(-259603343));
		MusicStore = new TemplateEditor<MusicFile.MusicTag, MusicFile>(AppState.Criteria.MusicProfiles, StringLookup.Get(-259603332));
		ImageStore = new TemplateEditor<FileOrg.ImageFile.ImageTag, FileOrg.ImageFile>(AppState.Criteria.ImageProfiles, StringLookup.Get(-259603345));
		Layouts = new TemplateEditor<FileTagLoader.OtherTag, FileTagLoader>(AppState.Criteria.OtherProfiles, StringLookup.Get(-259603366));
		
		AppState.MasterPath = FileOrg.Properties.Settings.Default.MasterPath;
		
		masterPathCheck.Checked = FileOrg.Properties.Settings.Default.MasterPath_use;
		
		moveModeRadio.Checked = true;
		musicList.ShowItemToolTips = true;
		
		tagPanel.ToolbarVisible = false;
		tagPanel.HelpVisible = false;
		
		progressBar.Visible = false;
		statusLabel.Text = string.Empty;
		
		masterPathBox.Text = FileOrg.Properties.Settings.Default.MasterPath;
		
		AppState.UserLabels = new List<string>();
		// The label file is read without an existence check, so a missing file throws out of the
		// constructor.
		string[] userLabels = System.IO.File.ReadAllLines(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + StringLookup.Get(-259603386));
		
		AppState.UserLabels.AddRange(userLabels);
		
		useFolderNameItem.Checked = FileOrg.Properties.Settings.Default.UseFolderName;
		removeWebsiteLinksItem.Checked = FileOrg.Properties.Settings.Default.RemoveWebsiteLinks;
		
		AppState.StartupWatch.Reset();
		AppState.StartupWatch.Start();
		
		Program.appService = new AppServices();
		// The toolbox is shown and checked only when the setting is on and AppState.IsRunning is
		// false.
		if (FileOrg.Properties.Settings.Default.ShowToolbox == true) {
			if ((AppState.IsRunning == false)) {
				Program.appService.Show();
				toolboxMenuItem.Checked = true;
			}
		} else {
			Program.appService.Hide();
		}
		
		AppState.StartupWatch.Stop();
		this.WindowState = FormWindowState.Normal;

		toolTipHelper.SetToolTip(masterPathBox, "The path must exist.");
		
		// The form is hidden again because WindowState was just set to Normal.
		if ((AppState.IsRunning == true)) {
			this.Hide();
			this.ShowInTaskbar = false;
		}
		showResultItem.Checked = FileOrg.Properties.Settings.Default.ShowResult;
	}
	
	private void ShowAppTitleMessage(object source, EventArgs e)
	{
		MessageBox.Show(AppState.Core.Text);
	}
	
	public void OnNothingClicked(object source, EventArgs e)
	{
	}
	private void OnEmptyHandler(object source, EventArgs e)
	{
	}
	
	/// <summary>
	/// Fires every 250 ms on the UI thread. While AppState.IsRunning is true it keeps the form
	/// hidden and starts at most one queued item per tick. AppState.IsBusy is the gate, so the next
	/// item starts only after the flag is cleared. Example: three queued items need at least three
	/// ticks, about 750 ms.
	/// </summary>
	private void OnScanTick(object sender, EventArgs e)
	{
		if ((AppState.IsRunning == true)) {
			timeLabel.Text = "Working...";
			this.Hide();
			this.ShowInTaskbar = false;
			// ProcessItem always receives PendingItems[0]. Its early exits remove index 0
			// themselves and clear IsBusy.
			if ((PendingItems.Count > 0)) {
				if ((AppState.IsBusy == false)) {
					AppState.IsBusy = true;
					AppState.OptionsShown = false;
					ProcessItem(PendingItems[0]);
				} else {
					// While an item is still busy, each tick polls the marker file instead.
					CheckPendingRestart();
				}
			}
		}
		
		// If ActiveTabList is null or throws, the catch hides the remove button.
		try {
			if (ActiveTabList.SelectedItems.Count > 0) {
				removeButton.Visible = true;
			} else {
				removeButton.Visible = false;
			}
		} catch (Exception ex) {
			removeButton.Visible = false;
		}
		try {
			// With all four lists empty, scanning and the option groups are disabled and
			// confirmButton becomes the Enter key target.
			if (musicList.Items.Count == 0 && imageList.Items.Count == 0 && videoList.Items.Count == 0 && otherList.Items.Count == 0) {
				scanButton.Enabled = false;
				emptyStatePanel.Visible = true;
				Color n = Color.FromArgb(160, 160, 160);
				secondActionButton.ForeColor = n;
				otherProfileButton.ForeColor = n;
				imageProfileButton.ForeColor = n;
				firstActionButton.ForeColor = n;
				this.AcceptButton = confirmButton;
				optionsGroup.Enabled = false;
				modeGroup.Enabled = false;
				profilesGroup.Enabled = false;
				ResetButtonStyles();
			} else {
				optionsGroup.Enabled = true;
				modeGroup.Enabled = true;
				profilesGroup.Enabled = true;
				UpdateProfileTooltips();
				emptyStatePanel.Visible = false;
				// The scan button follows the worker only when scanWorker exists. With scanWorker
				// null, the button keeps its last state.
				if (!(scanWorker == null)) {
					if (scanWorker.IsBusy == true) {
						scanButton.Enabled = false;
					} else {
						scanButton.Enabled = true;
					}
				}
			}
		} catch (Exception ex) {
		}
	}
	/// <summary>
	/// Reads a marker file from the user's ApplicationData folder. When its whole content equals
	/// the expected token, the file is emptied first so the next poll does not match again. Then
	/// OptionsShown is set, SetAccess is called and the current process is killed. Read errors,
	/// such as a missing file, are ignored and the next tick tries again.
	/// </summary>
	public void CheckPendingRestart()
	{
		try {
			string text = File.ReadAllText(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + StringLookup.Get(-259603461));
			if (text == "myMachine532532123156513v4c32c_2") {
				File.WriteAllText(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + StringLookup.Get(-259603461), string.Empty);
				AppState.OptionsShown = true;
				Program.appService.SetAccess(string.Empty, AppServices.AccessLevel.Process);
				Process.GetProcessById(Process.GetCurrentProcess().Id).Kill();
			}
		} catch (Exception ex) {
		}
		
	}
	/// <summary>
	/// Handles one queued item. Counters and DirectoryOrFiles are cleared first so totals from the
	/// previous item do not carry over. UseCopyOrMove is forced to true and saved before any
	/// branch.
	/// </summary>
	private void ProcessItem(TransferObject.Item item)
	{
		AppState.DirectoryOrFiles.Clear();
		AppState.CounterOne = 0;
		AppState.CounterTwo = 0;
		AppState.CounterThree = 0;
		AppState.CounterFour = 0;
		FileOrg.Properties.Settings.Default.UseCopyOrMove = true;
		FileOrg.Properties.Settings.Default.Save();
		// Quick sort takes the profile names currently shown in three editors. Cancelling the
		// dialog drops the item from the queue and frees IsBusy without scanning.
		if ((item.QuickSort == true)) {
			item.ImageProfileName = ImageStore.nameTextBox.Text;
			item.MusicProfileName = MusicStore.nameTextBox.Text;
			item.VideoProfileName = VideoStore.nameTextBox.Text;
			TagProfileDialog quick = new TagProfileDialog();
			if (quick.ShowDialog() == DialogResult.OK) {
				item.IncludeSubDirectory = true;
			} else {
				Program.mainForm.PendingItems.RemoveAt(0);
				AppState.IsBusy = false;
				return;
			}
		}
		
		// A profile-creation request opens the matching editor modally and is always dequeued
		// without scanning files. The type checks are separate ifs, so a type matching none of
		// them is only dequeued.
		if (item.CreateNewProfile == true) {
			if (item.CreateNewProfileType == StringLookup.Get(-259603492)) {
				MusicStore.StartNewTemplate(item.CreateNewProfilePath);
				MusicStore.ShowDialog();
			}
			if (item.CreateNewProfileType == StringLookup.Get(-259603516)) {
				VideoStore.StartNewTemplate(item.CreateNewProfilePath);
				VideoStore.ShowDialog();
			}
			if (item.CreateNewProfileType == StringLookup.Get(-259603508)) {
				ImageStore.StartNewTemplate(item.CreateNewProfilePath);
				ImageStore.ShowDialog();
			}
			if (item.CreateNewProfileType == StringLookup.Get(-259603660)) {
				Layouts.StartNewTemplate(item.CreateNewProfilePath);
				Layouts.ShowDialog();
			}
			
			Program.mainForm.PendingItems.RemoveAt(0);
			AppState.IsBusy = false;
			return;
		}
		
		// Each path is classed once. An existing file goes to files; anything else, including a
		// path that no longer exists, goes to folders for ScanProgressForm.
		string[] s = item.files.ToArray();
		
		List<string> files = new List<string>();
		List<string> folders = new List<string>();
		int i;
		for (i = 0; i <= s.Length - 1; i++) {
			if (System.IO.File.Exists(s[i])) {
				files.Add(s[i]);
			} else {
				folders.Add(s[i]);
			}
		}
		// One slot per kind, in fixed order: 0 image, 1 video, 2 music, 3 other. A slot stays None
		// when its profile name is empty. Example: only MusicProfileName set gives [None, None,
		// Music, None].
		FileOperations.MediaKind[] ar = new FileOperations.MediaKind[4];
		ar[0] = FileOperations.MediaKind.None;
		ar[1] = FileOperations.MediaKind.None;
		ar[2] = FileOperations.MediaKind.None;
		ar[3] = FileOperations.MediaKind.None;
		if (item.ImageProfileName != "") {
			ar[0] = FileOperations.MediaKind.Image;
			// In quick sort the editors already hold the profiles, so loading by name is skipped.
			// The other profile is loaded in both cases.
			if (item.QuickSort == false) {
				ImageStore.LoadTemplate(item.ImageProfileName);
			}
		}
		if (item.VideoProfileName != "") {
			ar[1] = FileOperations.MediaKind.Video;
			if (item.QuickSort == false) {
				VideoStore.LoadTemplate(item.VideoProfileName);
			}
		}
		if (item.MusicProfileName != "") {
			ar[2] = FileOperations.MediaKind.Music;
			if (item.QuickSort == false) {
				MusicStore.LoadTemplate(item.MusicProfileName);
			}
		}
		if (item.OtherProfileName != "") {
			ar[3] = FileOperations.MediaKind.Other;
			Layouts.LoadTemplate(item.OtherProfileName);
		}
		if (item.UseMaster == true) {
			masterPathCheck.Checked = true;
		} else {
			masterPathCheck.Checked = false;
		}
		
		// Folder scanning and direct file sorting are guarded separately, so a failure in one
		// still lets the other run.
		try {
			if (folders.Count > 0) {
				ScanProgressForm explo = new ScanProgressForm(folders.ToArray(), item.IncludeSubDirectory, ar);
				explo.ShowDialog();
			}
		} catch (Exception ex) {
		}
		
		try {
			if (files.Count > 0) {
				SortFiles(ar, files.ToArray());
				
			}
		} catch (Exception ex) {
		}
		// Runs whether or not the steps above succeeded.
		this.ScanFolders();
	}
	/// <summary>
	/// Rebuilds the four profile tooltips, but only when layoutChanged is true. Each tooltip is the
	/// folder text, then one line per entry name ending in ';', a blank line and the description.
	/// Example: entries "a" and "b" give the lines "a;" and "b;".
	/// </summary>
	private void UpdateProfileTooltips()
	{
		if ((layoutChanged == false)) {
			return;
		}
		
		layoutChanged = true;
		String toLoad = string.Empty;
		toLoad += "MUSIC PROFILE BEING USED:- " + MusicStore.folderTextBox.Text;
		// If listing entry names fails, the text gathered so far is kept and the tooltip is still
		// set.
		try {
			for (int i = 0; i <= MusicStore.entryNames.Count - 1; i++) {
				toLoad += "" + Environment.NewLine + MusicStore.entryNames[i] + ";";
			}
		} catch (Exception ex) {
		}
		
		toLoad += "" + Environment.NewLine + "";
		toLoad += "CREATED FOLDERS:- " + MusicStore.descriptionTextBox.Text + "" + Environment.NewLine + "";
		
		toolTipHelper.SetToolTip(firstActionButton, toLoad);
		
		toLoad = string.Empty;
		toLoad += "MUSIC PROFILE BEING USED:- " + ImageStore.folderTextBox.Text;
		try {
			for (int i = 0; i <= ImageStore.entryNames.Count - 1; i++) {
				toLoad += "" + Environment.NewLine + ImageStore.entryNames[i] + ";";
			}
		} catch (Exception ex) {
		}
		
		toLoad += "" + Environment.NewLine + "";
		toLoad += "CREATED FOLDERS:- " + ImageStore.descriptionTextBox.Text + "" + Environment.NewLine + "";
		toolTipHelper.SetToolTip(imageProfileButton, toLoad);
		
		toLoad = string.Empty;
		toLoad += "MUSIC PROFILE BEING USED:- " + VideoStore.folderTextBox.Text;
		try {
			for (int i = 0; i <= VideoStore.entryNames.Count - 1; i++) {
				toLoad += "" + Environment.NewLine + VideoStore.entryNames[i] + ";";
			}
		} catch (Exception ex) {
		}
		
		toLoad += "" + Environment.NewLine + "";
		toLoad += "CREATED FOLDERS:- " + VideoStore.descriptionTextBox.Text + "" + Environment.NewLine + "";
		toolTipHelper.SetToolTip(secondActionButton, toLoad);
		
		toLoad = string.Empty;
		toLoad += "MUSIC PROFILE BEING USED:- " + Layouts.folderTextBox.Text;
		try {
			for (int i = 0; i <= Layouts.entryNames.Count - 1; i++) {
				toLoad += "" + Environment.NewLine + Layouts.entryNames[i] + ";";
			}
		} catch (Exception ex) {
		}
		
		toLoad += "" + Environment.NewLine + "";
		toLoad += "CREATED FOLDERS:- " + Layouts.descriptionTextBox.Text + "" + Environment.NewLine + "";
		toolTipHelper.SetToolTip(otherProfileButton, toLoad);
	}
	
	/// <summary>
	/// Restores the four profile buttons to RGB 76,76,76 with a regular font. Each call builds four
	/// new Font objects.
	/// </summary>
	private void ResetButtonStyles()
	{
		Color n = Color.FromArgb(76, 76, 76);
		secondActionButton.ForeColor = n;
		otherProfileButton.ForeColor = n;
		imageProfileButton.ForeColor = n;
		firstActionButton.ForeColor = n;
		secondActionButton.Font = new Font(secondActionButton.Font, FontStyle.Regular);
		otherProfileButton.Font = new Font(otherProfileButton.Font, FontStyle.Regular);
		imageProfileButton.Font = new Font(imageProfileButton.Font, FontStyle.Regular);
		firstActionButton.Font = new Font(firstActionButton.Font, FontStyle.Regular);
	}
	
	private void OnSettingsClick(object sender, EventArgs e)
	{
		ShowSettingsDialog();
	}
	public void ShowSettingsDialog()
	{
		settingsDialog.ShowDialog();
	}
	/// <summary>
	/// Returns true only when all four lists end up empty. Any exception returns false, and the
	/// lists stay as they were at that point.
	/// </summary>
	private bool PruneMissingFiles()
	{
		try {
			musicList.Hide();
			imageList.Hide();
			videoList.Hide();
			otherList.Hide();
			
			// The file path is read from a different sub-item in each list: music 5, image 4,
			// video 4, other 3. These indexes must follow the column layout.
			foreach (ListViewItem ss in musicList.Items) {
				
				if (!System.IO.File.Exists(ss.SubItems[5].Text)) {
					musicList.Items.Remove(ss);
				}
			}
			foreach (ListViewItem d in imageList.Items) {
				
				if (!System.IO.File.Exists(d.SubItems[4].Text)) {
					imageList.Items.Remove(d);
				}
			}
			foreach (ListViewItem f in videoList.Items) {
				
				if (!System.IO.File.Exists(f.SubItems[4].Text)) {
					videoList.Items.Remove(f);
				}
			}
			foreach (ListViewItem e in otherList.Items) {
				
				if (!System.IO.File.Exists(e.SubItems[3].Text)) {
					otherList.Items.Remove(e);
				}
			}
			
			musicList.Show();
			imageList.Show();
			videoList.Show();
			otherList.Show();
			
			if (musicList.Items.Count == 0 && imageList.Items.Count == 0 && videoList.Items.Count == 0 && otherList.Items.Count == 0) {
				return true;
			} else {
				return false;
			}
		} catch (Exception ex) {
			return false;
		}
		
	}
}
