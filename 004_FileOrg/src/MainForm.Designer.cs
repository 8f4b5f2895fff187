public sealed partial class MainForm : DevExpress.XtraEditors.XtraForm
{
    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
        this.mainMenu = new System.Windows.Forms.MenuStrip();
        this.fileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.editMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.optionsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.menuSeparator = new System.Windows.Forms.ToolStripSeparator();
        this.startMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.stopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.sortMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.filterMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toolsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.helpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.removeWebsiteLinksItem = new System.Windows.Forms.ToolStripMenuItem();
        this.useFolderNameItem = new System.Windows.Forms.ToolStripMenuItem();
        this.fileMenuSeparator = new System.Windows.Forms.ToolStripSeparator();
        this.profileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.musicMenu = new System.Windows.Forms.ToolStripMenuItem();
        this.imageMenu = new System.Windows.Forms.ToolStripMenuItem();
        this.undoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.otherMenu = new System.Windows.Forms.ToolStripMenuItem();
        this.showResultItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toolboxMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.autoSaveItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toolsSeparator = new System.Windows.Forms.ToolStripSeparator();
        this.saveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.resetMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.loadMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.groupMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.exportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.viewSeparator = new System.Windows.Forms.ToolStripSeparator();
        this.viewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.skinComboBox = new System.Windows.Forms.ToolStripComboBox();
        this.mainTabs = new DevExpress.XtraTab.XtraTabControl();
        this.previewTab = new DevExpress.XtraTab.XtraTabPage();
        this.musicList = new System.Windows.Forms.ListView();
        this.nameColumn = new System.Windows.Forms.ColumnHeader();
        this.titleColumn = new System.Windows.Forms.ColumnHeader();
        this.lengthColumn = new System.Windows.Forms.ColumnHeader();
        this.bitrateColumn = new System.Windows.Forms.ColumnHeader();
        this.formatColumn = new System.Windows.Forms.ColumnHeader();
        this.pathColumnTwo = new System.Windows.Forms.ColumnHeader();
        this.listContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.contextOpenItem = new System.Windows.Forms.ToolStripMenuItem();
        this.contextSeparatorOne = new System.Windows.Forms.ToolStripSeparator();
        this.contextRemoveItem = new System.Windows.Forms.ToolStripMenuItem();
        this.contextClearItem = new System.Windows.Forms.ToolStripMenuItem();
        this.importMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.contextSeparatorTwo = new System.Windows.Forms.ToolStripSeparator();
        this.deleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.removeItemMenu = new System.Windows.Forms.ToolStripMenuItem();
        this.deleteSeparator = new System.Windows.Forms.ToolStripSeparator();
        this.contextPropertiesItem = new System.Windows.Forms.ToolStripMenuItem();
        this.resumeButton = new DevExpress.XtraEditors.SimpleButton();
        this.messageLabel = new DevExpress.XtraEditors.LabelControl();
        this.imagesTab = new DevExpress.XtraTab.XtraTabPage();
        this.imageList = new System.Windows.Forms.ListView();
        this.musicNameColumn = new System.Windows.Forms.ColumnHeader();
        this.musicArtistColumn = new System.Windows.Forms.ColumnHeader();
        this.musicAlbumColumn = new System.Windows.Forms.ColumnHeader();
        this.musicLengthColumn = new System.Windows.Forms.ColumnHeader();
        this.musicPathColumn = new System.Windows.Forms.ColumnHeader();
        this.applyButton = new DevExpress.XtraEditors.SimpleButton();
        this.progressLabel = new DevExpress.XtraEditors.LabelControl();
        this.musicTab = new DevExpress.XtraTab.XtraTabPage();
        this.videoList = new System.Windows.Forms.ListView();
        this.videoNameColumn = new System.Windows.Forms.ColumnHeader();
        this.videoSizeColumn = new System.Windows.Forms.ColumnHeader();
        this.videoDurationColumn = new System.Windows.Forms.ColumnHeader();
        this.videoCodecColumn = new System.Windows.Forms.ColumnHeader();
        this.videoPathColumn = new System.Windows.Forms.ColumnHeader();
        this.pauseButton = new DevExpress.XtraEditors.SimpleButton();
        this.elapsedLabel = new DevExpress.XtraEditors.LabelControl();
        this.otherTab = new DevExpress.XtraTab.XtraTabPage();
        this.otherList = new System.Windows.Forms.ListView();
        this.otherNameColumn = new System.Windows.Forms.ColumnHeader();
        this.otherSizeColumn = new System.Windows.Forms.ColumnHeader();
        this.otherTypeColumn = new System.Windows.Forms.ColumnHeader();
        this.otherPathColumn = new System.Windows.Forms.ColumnHeader();
        this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
        this.pathLabel = new DevExpress.XtraEditors.LabelControl();
        this.settingsTab = new DevExpress.XtraTab.XtraTabPage();
        this.statusBar = new System.Windows.Forms.StatusStrip();
        this.progressBar = new System.Windows.Forms.ToolStripProgressBar();
        this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
        this.scanButton = new DevExpress.XtraEditors.SimpleButton();
        this.optionsGroup = new System.Windows.Forms.GroupBox();
        this.sizeLabel = new DevExpress.XtraEditors.LabelControl();
        this.browseButton = new DevExpress.XtraEditors.SimpleButton();
        this.masterPathBox = new System.Windows.Forms.TextBox();
        this.masterPathCheck = new DevExpress.XtraEditors.CheckEdit();
        this.othersCheck = new DevExpress.XtraEditors.CheckEdit();
        this.musicCheck = new DevExpress.XtraEditors.CheckEdit();
        this.clearButton = new DevExpress.XtraEditors.SimpleButton();
        this.recursiveCheck = new DevExpress.XtraEditors.CheckEdit();
        this.imagesCheck = new DevExpress.XtraEditors.CheckEdit();
        this.imageCheck = new DevExpress.XtraEditors.CheckEdit();
        this.scanWorker = new System.ComponentModel.BackgroundWorker();
        this.typeColumn = new System.Windows.Forms.ColumnHeader();
        this.sizeColumn = new System.Windows.Forms.ColumnHeader();
        this.dateColumn = new System.Windows.Forms.ColumnHeader();
        this.firstActionButton = new DevExpress.XtraEditors.SimpleButton();
        this.secondActionButton = new DevExpress.XtraEditors.SimpleButton();
        this.imageProfileButton = new DevExpress.XtraEditors.SimpleButton();
        this.otherProfileButton = new DevExpress.XtraEditors.SimpleButton();
        this.modeGroup = new System.Windows.Forms.GroupBox();
        this.countLabel = new DevExpress.XtraEditors.LabelControl();
        this.masterPathLabel = new DevExpress.XtraEditors.LabelControl();
        this.copyModeRadio = new System.Windows.Forms.RadioButton();
        this.moveModeRadio = new System.Windows.Forms.RadioButton();
        this.dropPanel = new System.Windows.Forms.Panel();
        this.remainingLabel = new DevExpress.XtraEditors.LabelControl();
        this.overallProgress = new DevExpress.XtraEditors.ProgressBarControl();
        this.contentPanel = new System.Windows.Forms.Panel();
        this.removeButton = new DevExpress.XtraEditors.SimpleButton();
        this.detailLabel = new DevExpress.XtraEditors.LabelControl();
        this.emptyStatePanel = new System.Windows.Forms.Panel();
        this.noticeLabel = new DevExpress.XtraEditors.LabelControl();
        this.otherCountLabel = new DevExpress.XtraEditors.LabelControl();
        this.totalSizeLabel = new DevExpress.XtraEditors.LabelControl();
        this.videoCountLabel = new DevExpress.XtraEditors.LabelControl();
        this.musicCountLabel = new DevExpress.XtraEditors.LabelControl();
        this.imageCountLabel = new DevExpress.XtraEditors.LabelControl();
        this.timeLabel = new DevExpress.XtraEditors.LabelControl();
        this.toolTipHelper = new System.Windows.Forms.ToolTip(this.components);
        this.destinationGroup = new System.Windows.Forms.GroupBox();
        this.okButton = new DevExpress.XtraEditors.SimpleButton();
        this.confirmButton = new DevExpress.XtraEditors.SimpleButton();
        this.profilesGroup = new System.Windows.Forms.GroupBox();
        this.openFolderButton = new DevExpress.XtraEditors.SimpleButton();
        this.layoutMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.saveButton = new DevExpress.XtraEditors.SimpleButton();
        this.presetButton = new DevExpress.XtraEditors.DropDownButton();
        this.colorPicker = new DevExpress.XtraEditors.ColorEdit();
        this.recentPathEdit = new DevExpress.XtraEditors.MRUEdit();
        this.tagPanel = new PropertyView();
        this.mainMenu.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.mainTabs)).BeginInit();
        this.mainTabs.SuspendLayout();
        this.previewTab.SuspendLayout();
        this.listContextMenu.SuspendLayout();
        this.imagesTab.SuspendLayout();
        this.musicTab.SuspendLayout();
        this.otherTab.SuspendLayout();
        this.statusBar.SuspendLayout();
        this.optionsGroup.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.masterPathCheck.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.othersCheck.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.musicCheck.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.recursiveCheck.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.imagesCheck.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.imageCheck.Properties)).BeginInit();
        this.modeGroup.SuspendLayout();
        this.dropPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.overallProgress.Properties)).BeginInit();
        this.contentPanel.SuspendLayout();
        this.emptyStatePanel.SuspendLayout();
        this.destinationGroup.SuspendLayout();
        this.profilesGroup.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.colorPicker.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.recentPathEdit.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // mainMenu
        // 
        this.mainMenu.BackColor = System.Drawing.Color.Transparent;
        this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.fileMenuItem,
                this.stopMenuItem,
                this.toolsMenuItem,
                this.resetMenuItem,
                this.skinComboBox});
        this.mainMenu.Location = new System.Drawing.Point(0, 0);
        this.mainMenu.Name = "mnu_MainMenuStrip";
        this.mainMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
        this.mainMenu.Size = new System.Drawing.Size(777, 26);
        this.mainMenu.TabIndex = 0;
        this.mainMenu.Text = "mnu_MainMenuStrip";
        // 
        // fileMenuItem
        // 
        this.fileMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.editMenuItem,
                this.optionsMenuItem,
                this.menuSeparator,
                this.startMenuItem});
        this.fileMenuItem.Name = "mnu_File";
        this.fileMenuItem.Size = new System.Drawing.Size(37, 22);
        this.fileMenuItem.Text = "File";
        // 
        // editMenuItem
        // 
        this.editMenuItem.Name = "mmu_New";
        this.editMenuItem.Size = new System.Drawing.Size(132, 22);
        this.editMenuItem.Text = "Settings";
        this.editMenuItem.Click += new System.EventHandler(this.OnSettingsClick);
        // 
        // optionsMenuItem
        // 
        this.optionsMenuItem.Name = "newTabToolStripMenuItem";
        this.optionsMenuItem.Size = new System.Drawing.Size(132, 22);
        this.optionsMenuItem.Text = "Import";
        this.optionsMenuItem.Click += new System.EventHandler(this.OnImportClick);
        // 
        // menuSeparator
        // 
        this.menuSeparator.Name = "toolStripSeparator7";
        this.menuSeparator.Size = new System.Drawing.Size(129, 6);
        // 
        // startMenuItem
        // 
        this.startMenuItem.Name = "mnu_Files_Close";
        this.startMenuItem.Size = new System.Drawing.Size(132, 22);
        this.startMenuItem.Text = "Exit";
        this.startMenuItem.Click += new System.EventHandler(this.OnExitClick);
        // 
        // stopMenuItem
        // 
        this.stopMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.sortMenuItem,
                this.filterMenuItem});
        this.stopMenuItem.Name = "mnu_Tools";
        this.stopMenuItem.Size = new System.Drawing.Size(39, 22);
        this.stopMenuItem.Text = "Tools";
        // 
        // sortMenuItem
        // 
        this.sortMenuItem.Name = "mmu_StartPage";
        this.sortMenuItem.Size = new System.Drawing.Size(165, 22);
        this.sortMenuItem.Text = "Home Page";
        // 
        // filterMenuItem
        // 
        this.filterMenuItem.Name = "createNewIconListToolStripMenuItem";
        this.filterMenuItem.Size = new System.Drawing.Size(165, 22);
        this.filterMenuItem.Text = "View Frameworks Icons";
        // 
        // toolsMenuItem
        // 
        this.toolsMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.helpMenuItem,
                this.fileMenuSeparator,
                this.profileMenuItem,
                this.showResultItem,
                this.toolboxMenuItem,
                this.autoSaveItem,
                this.toolsSeparator,
                this.saveMenuItem});
        this.toolsMenuItem.Name = "mmu_Type_Folder";
        this.toolsMenuItem.Size = new System.Drawing.Size(61, 22);
        this.toolsMenuItem.Text = "Options";
        // 
        // helpMenuItem
        // 
        this.helpMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.removeWebsiteLinksItem,
                this.useFolderNameItem});
        this.helpMenuItem.Name = "mmu_Layout";
        this.helpMenuItem.Size = new System.Drawing.Size(229, 22);
        this.helpMenuItem.Text = "View";
        // 
        // removeWebsiteLinksItem
        // 
        this.removeWebsiteLinksItem.AutoToolTip = true;
        this.removeWebsiteLinksItem.CheckOnClick = true;
        this.removeWebsiteLinksItem.Name = "mmu_Type_Folder_Add";
        this.removeWebsiteLinksItem.Size = new System.Drawing.Size(270, 22);
        this.removeWebsiteLinksItem.Text = "Remove website links";
        this.removeWebsiteLinksItem.ToolTipText = "Check: do not add new items to the folder";
        this.removeWebsiteLinksItem.Click += new System.EventHandler(this.OnOptionItemClick);
        this.useFolderNameItem.Click += new System.EventHandler(this.OnOptionItemClick);
        // 
        // useFolderNameItem
        // 
        this.useFolderNameItem.AutoToolTip = true;
        this.useFolderNameItem.CheckOnClick = true;
        this.useFolderNameItem.Name = "mmu_Type_Folder_Rename";
        this.useFolderNameItem.Size = new System.Drawing.Size(270, 22);
        this.useFolderNameItem.Text = "Unknown tags: use the folder name";
        this.useFolderNameItem.ToolTipText = "Check: avoid renaming first item to name folder after rescheching";
        // 
        // fileMenuSeparator
        // 
        this.fileMenuSeparator.Name = "mnu_Type_Folder_MoveHere";
        this.fileMenuSeparator.Size = new System.Drawing.Size(226, 6);
        // 
        // profileMenuItem
        // 
        this.profileMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.musicMenu,
                this.imageMenu,
                this.undoMenuItem,
                this.otherMenu});
        this.profileMenuItem.Name = "mnu_Type_Folder_URLs_RenameByTitle";
        this.profileMenuItem.Size = new System.Drawing.Size(229, 22);
        this.profileMenuItem.Text = "Profiles";
        // 
        // musicMenu
        // 
        this.musicMenu.Name = "mmu_Layout_Vertical";
        this.musicMenu.Size = new System.Drawing.Size(107, 22);
        this.musicMenu.Text = "Music";
        // 
        // imageMenu
        // 
        this.imageMenu.Name = "mmu_Layout_Horizontal";
        this.imageMenu.Size = new System.Drawing.Size(107, 22);
        this.imageMenu.Text = "Images";
        // 
        // undoMenuItem
        // 
        this.undoMenuItem.Name = "mmu_Layout_Other";
        this.undoMenuItem.Size = new System.Drawing.Size(107, 22);
        this.undoMenuItem.Text = "Video";
        // 
        // otherMenu
        // 
        this.otherMenu.Name = "mmu_Layout_Full";
        this.otherMenu.Size = new System.Drawing.Size(107, 22);
        this.otherMenu.Text = "Other";
        // 
        // showResultItem
        // 
        this.showResultItem.CheckOnClick = true;
        this.showResultItem.Name = "mmu_Type_Folder_Delete";
        this.showResultItem.Size = new System.Drawing.Size(229, 22);
        this.showResultItem.Text = "Show the result";
        this.showResultItem.ToolTipText = "Check: delete items permanently";
        this.showResultItem.Click += new System.EventHandler(this.OnOptionItemClick);
        // 
        // toolboxMenuItem
        // 
        this.toolboxMenuItem.CheckOnClick = true;
        this.toolboxMenuItem.Name = "mmu_Type_Folder_Refresh";
        this.toolboxMenuItem.Size = new System.Drawing.Size(229, 22);
        this.toolboxMenuItem.Text = "Show the toolbox";
        this.toolboxMenuItem.Click += new System.EventHandler(this.OnToolboxClick);
        // 
        // autoSaveItem
        // 
        this.autoSaveItem.CheckOnClick = true;
        this.autoSaveItem.Name = "mmu_Type_Folder_AutoSave";
        this.autoSaveItem.Size = new System.Drawing.Size(229, 22);
        this.autoSaveItem.Text = "Auto save";
        this.autoSaveItem.Click += new System.EventHandler(this.ToggleAutoSave);
        // 
        // toolsSeparator
        // 
        this.toolsSeparator.Name = "toolStripSeparator9";
        this.toolsSeparator.Size = new System.Drawing.Size(226, 6);
        // 
        // saveMenuItem
        // 
        this.saveMenuItem.Name = "mnu_Type_Folder_MoveFilesHere";
        this.saveMenuItem.Size = new System.Drawing.Size(229, 22);
        this.saveMenuItem.Text = "Move marked items here";
        // 
        // resetMenuItem
        // 
        this.resetMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.loadMenuItem,
                this.groupMenuItem,
                this.exportMenuItem,
                this.viewSeparator,
                this.viewMenuItem});
        this.resetMenuItem.Name = "mmu_Type_Image";
        this.resetMenuItem.Size = new System.Drawing.Size(44, 22);
        this.resetMenuItem.Text = "Image";
        // 
        // loadMenuItem
        // 
        this.loadMenuItem.Name = "mmu_Type_Image_Preview";
        this.loadMenuItem.Size = new System.Drawing.Size(120, 22);
        this.loadMenuItem.Text = "Preview";
        // 
        // groupMenuItem
        // 
        this.groupMenuItem.Name = "mmu_Type_Image_Details";
        this.groupMenuItem.Size = new System.Drawing.Size(120, 22);
        this.groupMenuItem.Text = "Details";
        // 
        // exportMenuItem
        // 
        this.exportMenuItem.Name = "mmu_Type_Image_Resize";
        this.exportMenuItem.Size = new System.Drawing.Size(120, 22);
        this.exportMenuItem.Text = "Resize";
        // 
        // viewSeparator
        // 
        this.viewSeparator.Name = "toolStripSeparator5";
        this.viewSeparator.Size = new System.Drawing.Size(117, 6);
        // 
        // viewMenuItem
        // 
        this.viewMenuItem.Name = "mmu_Type_Image_Thumb";
        this.viewMenuItem.Size = new System.Drawing.Size(120, 22);
        this.viewMenuItem.Text = "Thumbnail";
        // 
        // skinComboBox
        // 
        this.skinComboBox.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
        this.skinComboBox.Font = new System.Drawing.Font("Segoe UI", 8F);
        this.skinComboBox.Name = "mnu_Alignment";
        this.skinComboBox.Size = new System.Drawing.Size(90, 22);
        this.skinComboBox.SelectedIndexChanged += new System.EventHandler(this.ApplySkin);
        // 
        // mainTabs
        // 
        this.mainTabs.AllowDrop = true;
        this.mainTabs.Location = new System.Drawing.Point(12, 34);
        this.mainTabs.Name = "mnu_FileManager_TabControl";
        this.mainTabs.SelectedTabPage = this.previewTab;
        this.mainTabs.Size = new System.Drawing.Size(486, 421);
        this.mainTabs.TabIndex = 2;
        this.mainTabs.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
                this.previewTab,
                this.imagesTab,
                this.musicTab,
                this.otherTab});
        this.mainTabs.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.OnTabChanged);
        // 
        // previewTab
        // 
        this.previewTab.Controls.Add(this.musicList);
        this.previewTab.Controls.Add(this.resumeButton);
        this.previewTab.Controls.Add(this.messageLabel);
        this.previewTab.Name = "mnu_FileManager_FilesPage";
        this.previewTab.Padding = new System.Windows.Forms.Padding(3);
        this.previewTab.Size = new System.Drawing.Size(481, 395);
        this.previewTab.Text = "Music";
        this.previewTab.Click += new System.EventHandler(this.OnOtherSelectionChanged);
        // 
        // musicList
        // 
        this.musicList.AllowDrop = true;
        this.musicList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                this.nameColumn,
                this.titleColumn,
                this.lengthColumn,
                this.bitrateColumn,
                this.formatColumn,
                this.pathColumnTwo});
        this.musicList.ContextMenuStrip = this.listContextMenu;
        this.musicList.FullRowSelect = true;
        this.musicList.GridLines = true;
        this.musicList.Location = new System.Drawing.Point(-1, 0);
        this.musicList.Name = "mnu_Files_ListView";
        this.musicList.Size = new System.Drawing.Size(479, 399);
        this.musicList.TabIndex = 5;
        this.musicList.UseCompatibleStateImageBehavior = false;
        this.musicList.View = System.Windows.Forms.View.Details;
        this.musicList.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.OnItemChecked);
        this.musicList.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.OnDrawItem);
        this.musicList.SelectedIndexChanged += new System.EventHandler(this.OnMusicSelectionChanged);
        this.musicList.DoubleClick += new System.EventHandler(this.OnShowDetailsClick);
        this.musicList.DragDrop += new System.Windows.Forms.DragEventHandler(this.OnFilesDragDrop);
        this.musicList.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.OnItemSelectionChanged);
        this.musicList.DragEnter += new System.Windows.Forms.DragEventHandler(this.OnFilesDragEnter);
        // 
        // nameColumn
        // 
        this.nameColumn.Text = "Name";
        this.nameColumn.Width = 109;
        // 
        // titleColumn
        // 
        this.titleColumn.Text = "Artist";
        this.titleColumn.Width = 70;
        // 
        // lengthColumn
        // 
        this.lengthColumn.Text = "Album";
        this.lengthColumn.Width = 74;
        // 
        // bitrateColumn
        // 
        this.bitrateColumn.Text = "Genre";
        // 
        // formatColumn
        // 
        this.formatColumn.Text = "Duration";
        // 
        // pathColumnTwo
        // 
        this.pathColumnTwo.Text = "Path";
        this.pathColumnTwo.Width = 98;
        // 
        // listContextMenu
        // 
        this.listContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.contextOpenItem,
                this.contextSeparatorOne,
                this.contextRemoveItem,
                this.contextClearItem,
                this.importMenuItem,
                this.contextSeparatorTwo,
                this.deleteMenuItem,
                this.removeItemMenu,
                this.deleteSeparator,
                this.contextPropertiesItem});
        this.listContextMenu.Name = "CM_FileManager";
        this.listContextMenu.Size = new System.Drawing.Size(197, 176);
        this.listContextMenu.Opened += new System.EventHandler(this.OnItemMenuOpening);
        // 
        // contextOpenItem
        // 
        this.contextOpenItem.Name = "mmu_CM_Files_CheckAll";
        this.contextOpenItem.Size = new System.Drawing.Size(196, 22);
        this.contextOpenItem.Text = "Select all";
        this.contextOpenItem.Click += new System.EventHandler(this.OnSelectAllClick);
        // 
        // contextSeparatorOne
        // 
        this.contextSeparatorOne.Name = "mmu_CM_Files_AddSep";
        this.contextSeparatorOne.Size = new System.Drawing.Size(193, 6);
        // 
        // contextRemoveItem
        // 
        this.contextRemoveItem.Name = "mmu_CM_Files_Add";
        this.contextRemoveItem.Size = new System.Drawing.Size(196, 22);
        this.contextRemoveItem.Text = "Remove";
        this.contextRemoveItem.Click += new System.EventHandler(this.OnRemoveClick);
        // 
        // contextClearItem
        // 
        this.contextClearItem.Name = "mmu_CM_Files_Rename";
        this.contextClearItem.Size = new System.Drawing.Size(196, 22);
        this.contextClearItem.Text = "Clear";
        this.contextClearItem.Click += new System.EventHandler(this.OnClearListClick);
        // 
        // importMenuItem
        // 
        this.importMenuItem.Name = "mmu_CM_Files_Import";
        this.importMenuItem.Size = new System.Drawing.Size(196, 22);
        this.importMenuItem.Text = "Import";
        this.importMenuItem.Click += new System.EventHandler(this.OnImportClick);
        // 
        // contextSeparatorTwo
        // 
        this.contextSeparatorTwo.Name = "mmu_CM_Separator_Files_Move";
        this.contextSeparatorTwo.Size = new System.Drawing.Size(193, 6);
        // 
        // deleteMenuItem
        // 
        this.deleteMenuItem.Name = "mmu_CM_Files_MoveTo";
        this.deleteMenuItem.Size = new System.Drawing.Size(196, 22);
        this.deleteMenuItem.Text = "Move to";
        // 
        // removeItemMenu
        // 
        this.removeItemMenu.Name = "mmu_CM_Files_CopyTo";
        this.removeItemMenu.Size = new System.Drawing.Size(196, 22);
        this.removeItemMenu.Text = "Copy To";
        // 
        // deleteSeparator
        // 
        this.deleteSeparator.Name = "mmu_CM_Separator_Files_Delete";
        this.deleteSeparator.Size = new System.Drawing.Size(193, 6);
        this.deleteSeparator.Visible = false;
        // 
        // contextPropertiesItem
        // 
        this.contextPropertiesItem.Name = "mmu_CM_Files_Delete";
        this.contextPropertiesItem.Size = new System.Drawing.Size(196, 22);
        this.contextPropertiesItem.Text = "Count";
        this.contextPropertiesItem.Click += new System.EventHandler(this.OnShowCountClick);
        // 
        // resumeButton
        // 
        this.resumeButton.Location = new System.Drawing.Point(205, 210);
        this.resumeButton.Name = "mnld_Files_NotFound";
        this.resumeButton.Size = new System.Drawing.Size(75, 23);
        this.resumeButton.TabIndex = 51;
        this.resumeButton.Text = "Open";
        this.resumeButton.Click += new System.EventHandler(this.OnCancelScanClick);
        // 
        // messageLabel
        // 
        this.messageLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 40F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
        this.messageLabel.Appearance.Options.UseFont = true;
        this.messageLabel.Location = new System.Drawing.Point(44, 130);
        this.messageLabel.Name = "lbl_Files_NotFound";
        this.messageLabel.Size = new System.Drawing.Size(347, 61);
        this.messageLabel.TabIndex = 50;
        this.messageLabel.Text = "Empty";
        // 
        // imagesTab
        // 
        this.imagesTab.Controls.Add(this.imageList);
        this.imagesTab.Controls.Add(this.applyButton);
        this.imagesTab.Controls.Add(this.progressLabel);
        this.imagesTab.Name = "mnu_FilesListPage";
        this.imagesTab.Padding = new System.Windows.Forms.Padding(3);
        this.imagesTab.Size = new System.Drawing.Size(481, 395);
        this.imagesTab.Text = "Images";
        // 
        // imageList
        // 
        this.imageList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                this.musicNameColumn,
                this.musicArtistColumn,
                this.musicAlbumColumn,
                this.musicLengthColumn,
                this.musicPathColumn});
        this.imageList.ContextMenuStrip = this.listContextMenu;
        this.imageList.FullRowSelect = true;
        this.imageList.GridLines = true;
        this.imageList.Location = new System.Drawing.Point(-1, 0);
        this.imageList.Name = "lst_Images";
        this.imageList.ShowItemToolTips = true;
        this.imageList.Size = new System.Drawing.Size(479, 401);
        this.imageList.TabIndex = 6;
        this.imageList.UseCompatibleStateImageBehavior = false;
        this.imageList.View = System.Windows.Forms.View.Details;
        this.imageList.SelectedIndexChanged += new System.EventHandler(this.OnImageSelectionChanged);
        this.imageList.DoubleClick += new System.EventHandler(this.OnListDoubleClick);
        this.imageList.DragDrop += new System.Windows.Forms.DragEventHandler(this.OnFilesDragDrop);
        this.imageList.DragEnter += new System.Windows.Forms.DragEventHandler(this.OnFilesDragEnter);
        // 
        // musicNameColumn
        // 
        this.musicNameColumn.Text = "Name";
        this.musicNameColumn.Width = 109;
        // 
        // musicArtistColumn
        // 
        this.musicArtistColumn.Text = "Width";
        this.musicArtistColumn.Width = 70;
        // 
        // musicAlbumColumn
        // 
        this.musicAlbumColumn.Text = "Height";
        this.musicAlbumColumn.Width = 74;
        // 
        // musicLengthColumn
        // 
        this.musicLengthColumn.Text = "Camera";
        // 
        // musicPathColumn
        // 
        this.musicPathColumn.Text = "Path";
        this.musicPathColumn.Width = 98;
        // 
        // applyButton
        // 
        this.applyButton.Location = new System.Drawing.Point(205, 210);
        this.applyButton.Name = "btnImages_NotFound";
        this.applyButton.Size = new System.Drawing.Size(75, 23);
        this.applyButton.TabIndex = 51;
        this.applyButton.Text = "Open";
        this.applyButton.Click += new System.EventHandler(this.OnCancelScanClick);
        // 
        // progressLabel
        // 
        this.progressLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 40F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
        this.progressLabel.Appearance.Options.UseFont = true;
        this.progressLabel.Appearance.Options.UseTextOptions = true;
        this.progressLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.progressLabel.Location = new System.Drawing.Point(44, 130);
        this.progressLabel.Name = "lblImages_NotFound";
        this.progressLabel.Size = new System.Drawing.Size(347, 61);
        this.progressLabel.TabIndex = 50;
        this.progressLabel.Text = "Empty";
        // 
        // musicTab
        // 
        this.musicTab.Controls.Add(this.videoList);
        this.musicTab.Controls.Add(this.pauseButton);
        this.musicTab.Controls.Add(this.elapsedLabel);
        this.musicTab.Name = "mnu_Other";
        this.musicTab.Size = new System.Drawing.Size(481, 395);
        this.musicTab.Text = "Video";
        // 
        // videoList
        // 
        this.videoList.AllowDrop = true;
        this.videoList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                this.videoNameColumn,
                this.videoSizeColumn,
                this.videoDurationColumn,
                this.videoCodecColumn,
                this.videoPathColumn});
        this.videoList.ContextMenuStrip = this.listContextMenu;
        this.videoList.FullRowSelect = true;
        this.videoList.GridLines = true;
        this.videoList.Location = new System.Drawing.Point(-1, 0);
        this.videoList.Name = "lst_Files";
        this.videoList.ShowItemToolTips = true;
        this.videoList.Size = new System.Drawing.Size(479, 401);
        this.videoList.TabIndex = 42;
        this.videoList.UseCompatibleStateImageBehavior = false;
        this.videoList.View = System.Windows.Forms.View.Details;
        this.videoList.SelectedIndexChanged += new System.EventHandler(this.OnVideoSelectionChanged);
        this.videoList.DoubleClick += new System.EventHandler(this.OnListDoubleClick);
        this.videoList.DragDrop += new System.Windows.Forms.DragEventHandler(this.OnFilesDragDrop);
        this.videoList.DragEnter += new System.Windows.Forms.DragEventHandler(this.OnFilesDragEnter);
        // 
        // videoNameColumn
        // 
        this.videoNameColumn.Text = "Name";
        this.videoNameColumn.Width = 109;
        // 
        // videoSizeColumn
        // 
        this.videoSizeColumn.Text = "Format";
        this.videoSizeColumn.Width = 49;
        // 
        // videoDurationColumn
        // 
        this.videoDurationColumn.Text = "Duration";
        this.videoDurationColumn.Width = 49;
        // 
        // videoCodecColumn
        // 
        this.videoCodecColumn.Text = "Bitrate";
        this.videoCodecColumn.Width = 43;
        // 
        // videoPathColumn
        // 
        this.videoPathColumn.Text = "Path";
        this.videoPathColumn.Width = 98;
        // 
        // pauseButton
        // 
        this.pauseButton.Location = new System.Drawing.Point(205, 210);
        this.pauseButton.Name = "btnFiles_NotFound";
        this.pauseButton.Size = new System.Drawing.Size(75, 23);
        this.pauseButton.TabIndex = 47;
        this.pauseButton.Text = "Open";
        this.pauseButton.Click += new System.EventHandler(this.OnCancelScanClick);
        // 
        // elapsedLabel
        // 
        this.elapsedLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 40F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
        this.elapsedLabel.Appearance.Options.UseFont = true;
        this.elapsedLabel.Location = new System.Drawing.Point(44, 130);
        this.elapsedLabel.Name = "lblFiles_NotFound";
        this.elapsedLabel.Size = new System.Drawing.Size(347, 61);
        this.elapsedLabel.TabIndex = 46;
        this.elapsedLabel.Text = "Empty";
        // 
        // otherTab
        // 
        this.otherTab.Controls.Add(this.otherList);
        this.otherTab.Controls.Add(this.cancelButton);
        this.otherTab.Controls.Add(this.pathLabel);
        this.otherTab.Name = "tpNetwork";
        this.otherTab.Padding = new System.Windows.Forms.Padding(3);
        this.otherTab.Size = new System.Drawing.Size(481, 395);
        this.otherTab.Text = "Other";
        // 
        // otherList
        // 
        this.otherList.AllowDrop = true;
        this.otherList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                this.otherNameColumn,
                this.otherSizeColumn,
                this.otherTypeColumn,
                this.otherPathColumn});
        this.otherList.ContextMenuStrip = this.listContextMenu;
        this.otherList.Cursor = System.Windows.Forms.Cursors.Default;
        this.otherList.FullRowSelect = true;
        this.otherList.GridLines = true;
        this.otherList.Location = new System.Drawing.Point(-1, 0);
        this.otherList.Name = "lst_Network";
        this.otherList.ShowItemToolTips = true;
        this.otherList.Size = new System.Drawing.Size(479, 401);
        this.otherList.TabIndex = 6;
        this.otherList.UseCompatibleStateImageBehavior = false;
        this.otherList.View = System.Windows.Forms.View.Details;
        this.otherList.SelectedIndexChanged += new System.EventHandler(this.OnOtherSelectionChanged);
        this.otherList.DoubleClick += new System.EventHandler(this.OnListDoubleClick);
        this.otherList.DragDrop += new System.Windows.Forms.DragEventHandler(this.OnFilesDragDrop);
        this.otherList.DragEnter += new System.Windows.Forms.DragEventHandler(this.OnFilesDragEnter);
        // 
        // otherNameColumn
        // 
        this.otherNameColumn.Text = "Name";
        this.otherNameColumn.Width = 109;
        // 
        // otherSizeColumn
        // 
        this.otherSizeColumn.Text = "Format";
        this.otherSizeColumn.Width = 70;
        // 
        // otherTypeColumn
        // 
        this.otherTypeColumn.Text = "Type";
        this.otherTypeColumn.Width = 74;
        // 
        // otherPathColumn
        // 
        this.otherPathColumn.Text = "Path";
        this.otherPathColumn.Width = 200;
        // 
        // cancelButton
        // 
        this.cancelButton.Location = new System.Drawing.Point(205, 210);
        this.cancelButton.Name = "btnNetwork_NotFound";
        this.cancelButton.Size = new System.Drawing.Size(75, 23);
        this.cancelButton.TabIndex = 9;
        this.cancelButton.Text = "Open";
        this.cancelButton.Click += new System.EventHandler(this.OnCancelScanClick);
        // 
        // pathLabel
        // 
        this.pathLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 40F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
        this.pathLabel.Appearance.Options.UseFont = true;
        this.pathLabel.Location = new System.Drawing.Point(44, 130);
        this.pathLabel.Name = "lblNetwork_NotFound";
        this.pathLabel.Size = new System.Drawing.Size(347, 61);
        this.pathLabel.TabIndex = 8;
        this.pathLabel.Text = "Empty";
        // 
        // settingsTab
        // 
        this.settingsTab.Name = "mnid_StartPage";
        this.settingsTab.Size = new System.Drawing.Size(479, 393);
        this.settingsTab.Text = "mnid_StartPage";
        // 
        // statusBar
        // 
        this.statusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.progressBar,
                this.statusLabel});
        this.statusBar.Location = new System.Drawing.Point(0, 540);
        this.statusBar.Name = "statusStripStatusStrip";
        this.statusBar.Size = new System.Drawing.Size(777, 22);
        this.statusBar.SizingGrip = false;
        this.statusBar.TabIndex = 3;
        this.statusBar.Text = "statusStripStatusStrip";
        // 
        // progressBar
        // 
        this.progressBar.Name = "statusProgressBar";
        this.progressBar.Size = new System.Drawing.Size(100, 16);
        this.progressBar.Step = 1;
        // 
        // statusLabel
        // 
        this.statusLabel.AutoToolTip = true;
        this.statusLabel.Name = "statusLabelInfo";
        this.statusLabel.Size = new System.Drawing.Size(40, 17);
        this.statusLabel.Text = "Status";
        // 
        // scanButton
        // 
        this.scanButton.Appearance.Font = new System.Drawing.Font("Segoe UI", 25F);
        this.scanButton.Appearance.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
        this.scanButton.Appearance.Options.UseFont = true;
        this.scanButton.Appearance.Options.UseForeColor = true;
        this.scanButton.Location = new System.Drawing.Point(516, 461);
        this.scanButton.Name = "btn_MenuLocked";
        this.scanButton.Size = new System.Drawing.Size(255, 70);
        this.scanButton.TabIndex = 4;
        this.scanButton.Text = "Start";
        this.scanButton.Click += new System.EventHandler(this.OnStartClicked);
        // 
        // optionsGroup
        // 
        this.optionsGroup.Controls.Add(this.sizeLabel);
        this.optionsGroup.Controls.Add(this.browseButton);
        this.optionsGroup.Controls.Add(this.masterPathBox);
        this.optionsGroup.Controls.Add(this.masterPathCheck);
        this.optionsGroup.Enabled = false;
        this.optionsGroup.Location = new System.Drawing.Point(516, 359);
        this.optionsGroup.Name = "grp_RandomOpt";
        this.optionsGroup.Size = new System.Drawing.Size(255, 94);
        this.optionsGroup.TabIndex = 6;
        this.optionsGroup.TabStop = false;
        this.optionsGroup.Text = "Auto Filter";
        // 
        // sizeLabel
        // 
        this.sizeLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 7F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
        this.sizeLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(60)), ((System.Byte)(60)), ((System.Byte)(60)));
        this.sizeLabel.Appearance.Options.UseFont = true;
        this.sizeLabel.Appearance.Options.UseForeColor = true;
        this.sizeLabel.Location = new System.Drawing.Point(10, 56);
        this.sizeLabel.Name = "lbl_AutoName";
        this.sizeLabel.Size = new System.Drawing.Size(181, 24);
        this.sizeLabel.TabIndex = 4;
        this.sizeLabel.Text = "Blank to get all files";
        // 
        // browseButton
        // 
        this.browseButton.Appearance.Font = new System.Drawing.Font("Segoe UI", 7F);
        this.browseButton.Appearance.Options.UseFont = true;
        this.browseButton.Location = new System.Drawing.Point(169, 23);
        this.browseButton.Name = "btn_ResetRandom";
        this.browseButton.Size = new System.Drawing.Size(64, 23);
        this.browseButton.TabIndex = 3;
        this.browseButton.Text = "Browse";
        this.browseButton.Click += new System.EventHandler(this.OnBrowseMasterPathClick);
        // 
        // masterPathBox
        // 
        this.masterPathBox.Location = new System.Drawing.Point(13, 25);
        this.masterPathBox.Name = "txt_Filter";
        this.masterPathBox.Size = new System.Drawing.Size(150, 20);
        this.masterPathBox.TabIndex = 1;
        this.masterPathBox.Text = "*";
        this.masterPathBox.TextChanged += new System.EventHandler(this.OnMasterPathChanged);
        // 
        // masterPathCheck
        // 
        this.masterPathCheck.EditValue = true;
        this.masterPathCheck.Location = new System.Drawing.Point(8, -3);
        this.masterPathCheck.Name = "chkEnableFilter";
        this.masterPathCheck.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
        this.masterPathCheck.Properties.Appearance.Options.UseBackColor = true;
        this.masterPathCheck.Properties.Caption = "Master path";
        this.masterPathCheck.Size = new System.Drawing.Size(117, 18);
        this.masterPathCheck.TabIndex = 2;
        this.masterPathCheck.CheckedChanged += new System.EventHandler(this.OnMasterPathCheckChanged);
        // 
        // othersCheck
        // 
        this.othersCheck.Location = new System.Drawing.Point(984, 491);
        this.othersCheck.Name = "chkSize2";
        this.othersCheck.Properties.Caption = "Same Size";
        this.othersCheck.Size = new System.Drawing.Size(77, 18);
        this.othersCheck.TabIndex = 8;
        // 
        // musicCheck
        // 
        this.musicCheck.EditValue = true;
        this.musicCheck.Location = new System.Drawing.Point(1016, 646);
        this.musicCheck.Name = "chkSize1";
        this.musicCheck.Properties.Caption = "Size";
        this.musicCheck.Size = new System.Drawing.Size(51, 18);
        this.musicCheck.TabIndex = 7;
        // 
        // clearButton
        // 
        this.clearButton.Location = new System.Drawing.Point(975, 555);
        this.clearButton.Name = "btnFilter";
        this.clearButton.Size = new System.Drawing.Size(81, 42);
        this.clearButton.TabIndex = 12;
        this.clearButton.Text = "btnFilter";
        this.clearButton.Click += new System.EventHandler(this.OnActionButtonsClick);
        // 
        // recursiveCheck
        // 
        this.recursiveCheck.EditValue = true;
        this.recursiveCheck.Location = new System.Drawing.Point(1016, 620);
        this.recursiveCheck.Name = "chkSub3";
        this.recursiveCheck.Properties.Caption = "Extension";
        this.recursiveCheck.Size = new System.Drawing.Size(58, 18);
        this.recursiveCheck.TabIndex = 6;
        // 
        // imagesCheck
        // 
        this.imagesCheck.EditValue = true;
        this.imagesCheck.Location = new System.Drawing.Point(950, 645);
        this.imagesCheck.Name = "chkSub2";
        this.imagesCheck.Properties.Caption = "Width";
        this.imagesCheck.Size = new System.Drawing.Size(59, 18);
        this.imagesCheck.TabIndex = 5;
        // 
        // imageCheck
        // 
        this.imageCheck.EditValue = true;
        this.imageCheck.Location = new System.Drawing.Point(950, 620);
        this.imageCheck.Name = "chkSub1";
        this.imageCheck.Properties.Caption = "Height";
        this.imageCheck.Size = new System.Drawing.Size(60, 18);
        this.imageCheck.TabIndex = 4;
        // 
        // scanWorker
        // 
        this.scanWorker.WorkerReportsProgress = true;
        this.scanWorker.WorkerSupportsCancellation = true;
        this.scanWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.ScanWork);
        this.scanWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.OnScanCompleted);
        this.scanWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.OnScanProgressChanged);
        // 
        // typeColumn
        // 
        this.typeColumn.Text = "Path";
        this.typeColumn.Width = 301;
        // 
        // sizeColumn
        // 
        this.sizeColumn.Text = "Path";
        this.sizeColumn.Width = 301;
        // 
        // dateColumn
        // 
        this.dateColumn.Text = "Path";
        this.dateColumn.Width = 301;
        // 
        // firstActionButton
        // 
        this.firstActionButton.Appearance.Font = new System.Drawing.Font("Segoe UI", 8F);
        this.firstActionButton.Appearance.Options.UseFont = true;
        this.firstActionButton.Location = new System.Drawing.Point(8, 20);
        this.firstActionButton.Name = "btn_OpenDirs";
        this.firstActionButton.Size = new System.Drawing.Size(118, 38);
        this.firstActionButton.TabIndex = 7;
        this.firstActionButton.Text = "Music";
        this.firstActionButton.Click += new System.EventHandler(this.OnPlaceholderClick);
        this.firstActionButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnMusicProfileClick);
        // 
        // secondActionButton
        // 
        this.secondActionButton.Appearance.Font = new System.Drawing.Font("Segoe UI", 8F);
        this.secondActionButton.Appearance.Options.UseFont = true;
        this.secondActionButton.Location = new System.Drawing.Point(8, 64);
        this.secondActionButton.Name = "btn_OpenFiles";
        this.secondActionButton.Size = new System.Drawing.Size(118, 38);
        this.secondActionButton.TabIndex = 8;
        this.secondActionButton.Text = "Video";
        this.secondActionButton.Click += new System.EventHandler(this.OnStoreSettingsClick);
        // 
        // imageProfileButton
        // 
        this.imageProfileButton.Appearance.Font = new System.Drawing.Font("Segoe UI", 8F);
        this.imageProfileButton.Appearance.Options.UseFont = true;
        this.imageProfileButton.Location = new System.Drawing.Point(131, 20);
        this.imageProfileButton.Name = "btn_OpenNetwork";
        this.imageProfileButton.Size = new System.Drawing.Size(118, 38);
        this.imageProfileButton.TabIndex = 9;
        this.imageProfileButton.Text = "Images";
        this.toolTipHelper.SetToolTip(this.imageProfileButton, "Open network list");
        this.imageProfileButton.Click += new System.EventHandler(this.OnImageSourceClick);
        // 
        // otherProfileButton
        // 
        this.otherProfileButton.Appearance.Font = new System.Drawing.Font("Segoe UI", 8F);
        this.otherProfileButton.Appearance.Options.UseFont = true;
        this.otherProfileButton.Location = new System.Drawing.Point(131, 64);
        this.otherProfileButton.Name = "btn_OpenURLs";
        this.otherProfileButton.Size = new System.Drawing.Size(118, 38);
        this.otherProfileButton.TabIndex = 10;
        this.otherProfileButton.Text = "Other";
        this.otherProfileButton.Click += new System.EventHandler(this.OnOtherProfileClick);
        this.otherProfileButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ShowLayoutMenu);
        // 
        // modeGroup
        // 
        this.modeGroup.Controls.Add(this.countLabel);
        this.modeGroup.Controls.Add(this.masterPathLabel);
        this.modeGroup.Controls.Add(this.copyModeRadio);
        this.modeGroup.Controls.Add(this.moveModeRadio);
        this.modeGroup.Enabled = false;
        this.modeGroup.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
        this.modeGroup.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
        this.modeGroup.Location = new System.Drawing.Point(515, 219);
        this.modeGroup.Name = "grpActionType";
        this.modeGroup.Size = new System.Drawing.Size(256, 132);
        this.modeGroup.TabIndex = 13;
        this.modeGroup.TabStop = false;
        this.modeGroup.Text = "Action Type";
        // 
        // countLabel
        // 
        this.countLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 7F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
        this.countLabel.Appearance.ForeColor = System.Drawing.SystemColors.GrayText;
        this.countLabel.Appearance.Options.UseFont = true;
        this.countLabel.Appearance.Options.UseForeColor = true;
        this.countLabel.Location = new System.Drawing.Point(22, 97);
        this.countLabel.Name = "lbl_Action_Auto";
        this.countLabel.Size = new System.Drawing.Size(192, 24);
        this.countLabel.TabIndex = 3;
        this.countLabel.Text = "Ignore the first click to file or folder";
        // 
        // masterPathLabel
        // 
        this.masterPathLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 7F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
        this.masterPathLabel.Appearance.ForeColor = System.Drawing.SystemColors.GrayText;
        this.masterPathLabel.Appearance.Options.UseFont = true;
        this.masterPathLabel.Appearance.Options.UseForeColor = true;
        this.masterPathLabel.Location = new System.Drawing.Point(22, 41);
        this.masterPathLabel.Name = "lbl_Action_Manual";
        this.masterPathLabel.Size = new System.Drawing.Size(188, 24);
        this.masterPathLabel.TabIndex = 2;
        this.masterPathLabel.Text = "All actions require first click";
        // 
        // copyModeRadio
        // 
        this.copyModeRadio.AutoSize = true;
        this.copyModeRadio.Font = new System.Drawing.Font("Segoe UI", 8.25F);
        this.copyModeRadio.Location = new System.Drawing.Point(13, 79);
        this.copyModeRadio.Name = "optAutomatic";
        this.copyModeRadio.Size = new System.Drawing.Size(76, 17);
        this.copyModeRadio.TabIndex = 1;
        this.copyModeRadio.TabStop = true;
        this.copyModeRadio.Text = "Copy";
        this.copyModeRadio.UseVisualStyleBackColor = true;
        this.copyModeRadio.CheckedChanged += new System.EventHandler(this.OnCopyModeChanged);
        // 
        // moveModeRadio
        // 
        this.moveModeRadio.AutoSize = true;
        this.moveModeRadio.Font = new System.Drawing.Font("Segoe UI", 8.25F);
        this.moveModeRadio.Location = new System.Drawing.Point(13, 22);
        this.moveModeRadio.Name = "optMannual";
        this.moveModeRadio.Size = new System.Drawing.Size(73, 17);
        this.moveModeRadio.TabIndex = 0;
        this.moveModeRadio.TabStop = true;
        this.moveModeRadio.Text = "Move";
        this.moveModeRadio.UseVisualStyleBackColor = true;
        this.moveModeRadio.CheckedChanged += new System.EventHandler(this.OnCopyModeChanged);
        // 
        // dropPanel
        // 
        this.dropPanel.BackColor = System.Drawing.Color.White;
        this.dropPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.dropPanel.Controls.Add(this.remainingLabel);
        this.dropPanel.Controls.Add(this.overallProgress);
        this.dropPanel.Location = new System.Drawing.Point(12, 461);
        this.dropPanel.Name = "pnl_Progress";
        this.dropPanel.Size = new System.Drawing.Size(484, 70);
        this.dropPanel.TabIndex = 14;
        this.dropPanel.Visible = false;
        // 
        // remainingLabel
        // 
        this.remainingLabel.Appearance.BackColor = System.Drawing.Color.Transparent;
        this.remainingLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 8F);
        this.remainingLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
        this.remainingLabel.Appearance.Options.UseBackColor = true;
        this.remainingLabel.Appearance.Options.UseFont = true;
        this.remainingLabel.Appearance.Options.UseForeColor = true;
        this.remainingLabel.Appearance.Options.UseTextOptions = true;
        this.remainingLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.remainingLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
        this.remainingLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.remainingLabel.Location = new System.Drawing.Point(6, 33);
        this.remainingLabel.Name = "progressLabelRecord";
        this.remainingLabel.Size = new System.Drawing.Size(477, 34);
        this.remainingLabel.TabIndex = 53;
        this.remainingLabel.Text = "Empty";
        // 
        // overallProgress
        // 
        this.overallProgress.Location = new System.Drawing.Point(62, 16);
        this.overallProgress.Name = "progressBarControlProgress";
        this.overallProgress.Size = new System.Drawing.Size(358, 13);
        this.overallProgress.TabIndex = 52;
        // 
        // contentPanel
        // 
        this.contentPanel.BackColor = System.Drawing.Color.White;
        this.contentPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.contentPanel.Controls.Add(this.removeButton);
        this.contentPanel.Controls.Add(this.detailLabel);
        this.contentPanel.Location = new System.Drawing.Point(10, 461);
        this.contentPanel.Name = "pnl_Idle";
        this.contentPanel.Size = new System.Drawing.Size(486, 70);
        this.contentPanel.TabIndex = 54;
        // 
        // removeButton
        // 
        this.removeButton.Location = new System.Drawing.Point(498, 38);
        this.removeButton.Name = "btn_CancelIdle";
        this.removeButton.Size = new System.Drawing.Size(93, 23);
        this.removeButton.TabIndex = 1;
        this.removeButton.Text = "Remove";
        this.removeButton.Click += new System.EventHandler(this.OnRemoveClick);
        // 
        // detailLabel
        // 
        this.detailLabel.Location = new System.Drawing.Point(8, 22);
        this.detailLabel.Name = "lbl_WaitText";
        this.detailLabel.Size = new System.Drawing.Size(0, 13);
        this.detailLabel.TabIndex = 0;
        // 
        // emptyStatePanel
        // 
        this.emptyStatePanel.AllowDrop = true;
        this.emptyStatePanel.BackColor = System.Drawing.Color.White;
        this.emptyStatePanel.Controls.Add(this.noticeLabel);
        this.emptyStatePanel.Controls.Add(this.otherCountLabel);
        this.emptyStatePanel.Controls.Add(this.totalSizeLabel);
        this.emptyStatePanel.Controls.Add(this.videoCountLabel);
        this.emptyStatePanel.Controls.Add(this.musicCountLabel);
        this.emptyStatePanel.Controls.Add(this.imageCountLabel);
        this.emptyStatePanel.Location = new System.Drawing.Point(16, 83);
        this.emptyStatePanel.Name = "pnlThumb";
        this.emptyStatePanel.Size = new System.Drawing.Size(475, 368);
        this.emptyStatePanel.TabIndex = 52;
        this.emptyStatePanel.DragDrop += new System.Windows.Forms.DragEventHandler(this.OnFilesDragDrop);
        this.emptyStatePanel.DragEnter += new System.Windows.Forms.DragEventHandler(this.OnFilesDragEnter);
        // 
        // noticeLabel
        // 
        this.noticeLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 8F);
        this.noticeLabel.Appearance.ForeColor = System.Drawing.Color.Silver;
        this.noticeLabel.Appearance.Options.UseFont = true;
        this.noticeLabel.Appearance.Options.UseForeColor = true;
        this.noticeLabel.Location = new System.Drawing.Point(307, 346);
        this.noticeLabel.Name = "lbl_PhotoInfo";
        this.noticeLabel.Size = new System.Drawing.Size(151, 13);
        this.noticeLabel.TabIndex = 5;
        this.noticeLabel.Text = "Preview: 0 / 0 (Ready: 0)";
        // 
        // otherCountLabel
        // 
        this.otherCountLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 8F);
        this.otherCountLabel.Appearance.ForeColor = System.Drawing.SystemColors.GrayText;
        this.otherCountLabel.Appearance.Options.UseFont = true;
        this.otherCountLabel.Appearance.Options.UseForeColor = true;
        this.otherCountLabel.Location = new System.Drawing.Point(167, 175);
        this.otherCountLabel.Name = "lbl_ThumbNavigator";
        this.otherCountLabel.Size = new System.Drawing.Size(94, 13);
        this.otherCountLabel.TabIndex = 4;
        this.otherCountLabel.Text = "Browse Screenshot";
        // 
        // totalSizeLabel
        // 
        this.totalSizeLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 8F);
        this.totalSizeLabel.Appearance.ForeColor = System.Drawing.SystemColors.GrayText;
        this.totalSizeLabel.Appearance.Options.UseFont = true;
        this.totalSizeLabel.Appearance.Options.UseForeColor = true;
        this.totalSizeLabel.Location = new System.Drawing.Point(122, 147);
        this.totalSizeLabel.Name = "lbl_Thumb_Links";
        this.totalSizeLabel.Size = new System.Drawing.Size(177, 13);
        this.totalSizeLabel.TabIndex = 3;
        this.totalSizeLabel.Text = "Press \'enter\' to create a Link";
        // 
        // videoCountLabel
        // 
        this.videoCountLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 8F);
        this.videoCountLabel.Appearance.ForeColor = System.Drawing.SystemColors.GrayText;
        this.videoCountLabel.Appearance.Options.UseFont = true;
        this.videoCountLabel.Appearance.Options.UseForeColor = true;
        this.videoCountLabel.Location = new System.Drawing.Point(164, 119);
        this.videoCountLabel.Name = "lbl_Thumb_SelectedFolders";
        this.videoCountLabel.Size = new System.Drawing.Size(99, 13);
        this.videoCountLabel.TabIndex = 2;
        this.videoCountLabel.Text = "Load Just the First";
        // 
        // musicCountLabel
        // 
        this.musicCountLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 8F);
        this.musicCountLabel.Appearance.ForeColor = System.Drawing.SystemColors.GrayText;
        this.musicCountLabel.Appearance.Options.UseFont = true;
        this.musicCountLabel.Appearance.Options.UseForeColor = true;
        this.musicCountLabel.Location = new System.Drawing.Point(114, 91);
        this.musicCountLabel.Name = "lbl_Thumb_Folders";
        this.musicCountLabel.Size = new System.Drawing.Size(200, 13);
        this.musicCountLabel.TabIndex = 1;
        this.musicCountLabel.Text = "Press \'space\' to open/check the selected";
        // 
        // imageCountLabel
        // 
        this.imageCountLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
        this.imageCountLabel.Appearance.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
        this.imageCountLabel.Appearance.Options.UseFont = true;
        this.imageCountLabel.Appearance.Options.UseForeColor = true;
        this.imageCountLabel.Location = new System.Drawing.Point(141, 37);
        this.imageCountLabel.Name = "lbl_Thumb_Images";
        this.imageCountLabel.Size = new System.Drawing.Size(139, 31);
        this.imageCountLabel.TabIndex = 0;
        this.imageCountLabel.Text = "Nothing yet";
        // 
        // timeLabel
        // 
        this.timeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.timeLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 8F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
        this.timeLabel.Appearance.ForeColor = System.Drawing.Color.Navy;
        this.timeLabel.Appearance.Options.UseFont = true;
        this.timeLabel.Appearance.Options.UseForeColor = true;
        this.timeLabel.Cursor = System.Windows.Forms.Cursors.Hand;
        this.timeLabel.Location = new System.Drawing.Point(651, 546);
        this.timeLabel.Name = "lbl_SummaryBottom";
        this.timeLabel.Size = new System.Drawing.Size(114, 13);
        this.timeLabel.TabIndex = 5;
        this.timeLabel.Text = "contact@mail.example";
        // 
        // toolTipHelper
        // 
        this.toolTipHelper.AutomaticDelay = 200;
        this.toolTipHelper.AutoPopDelay = 10000;
        this.toolTipHelper.InitialDelay = 200;
        this.toolTipHelper.IsBalloon = true;
        this.toolTipHelper.ReshowDelay = 40;
        // 
        // destinationGroup
        // 
        this.destinationGroup.Controls.Add(this.okButton);
        this.destinationGroup.Controls.Add(this.confirmButton);
        this.destinationGroup.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
        this.destinationGroup.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
        this.destinationGroup.Location = new System.Drawing.Point(516, 34);
        this.destinationGroup.Name = "grp_HideTags";
        this.destinationGroup.Size = new System.Drawing.Size(255, 67);
        this.destinationGroup.TabIndex = 55;
        this.destinationGroup.TabStop = false;
        this.destinationGroup.Text = "Locked Logo";
        // 
        // okButton
        // 
        this.okButton.Location = new System.Drawing.Point(130, 20);
        this.okButton.Name = "btn_UnlockTags";
        this.okButton.Size = new System.Drawing.Size(118, 36);
        this.okButton.TabIndex = 1;
        this.okButton.Text = "New Tab";
        // 
        // confirmButton
        // 
        this.confirmButton.Location = new System.Drawing.Point(10, 20);
        this.confirmButton.Name = "btnLockTags";
        this.confirmButton.Size = new System.Drawing.Size(115, 36);
        this.confirmButton.TabIndex = 0;
        this.confirmButton.Text = "View";
        // 
        // profilesGroup
        // 
        this.profilesGroup.Controls.Add(this.secondActionButton);
        this.profilesGroup.Controls.Add(this.otherProfileButton);
        this.profilesGroup.Controls.Add(this.firstActionButton);
        this.profilesGroup.Controls.Add(this.imageProfileButton);
        this.profilesGroup.Enabled = false;
        this.profilesGroup.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
        this.profilesGroup.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
        this.profilesGroup.Location = new System.Drawing.Point(516, 103);
        this.profilesGroup.Name = "grp_SendTo";
        this.profilesGroup.Size = new System.Drawing.Size(255, 112);
        this.profilesGroup.TabIndex = 56;
        this.profilesGroup.TabStop = false;
        this.profilesGroup.Text = "Profiles";
        // 
        // openFolderButton
        // 
        this.openFolderButton.Location = new System.Drawing.Point(416, 27);
        this.openFolderButton.Name = "btn_SendToClip";
        this.openFolderButton.Size = new System.Drawing.Size(75, 23);
        this.openFolderButton.TabIndex = 57;
        this.openFolderButton.Text = "btn_SendToClip";
        this.openFolderButton.Visible = false;
        // 
        // layoutMenu
        // 
        this.layoutMenu.Name = "btnVersionInfo";
        this.layoutMenu.Size = new System.Drawing.Size(61, 4);
        // 
        // saveButton
        // 
        this.saveButton.Appearance.Font = new System.Drawing.Font("Segoe UI", 20F, System.Drawing.FontStyle.Bold);
        this.saveButton.Appearance.ForeColor = System.Drawing.Color.Black;
        this.saveButton.Appearance.Options.UseFont = true;
        this.saveButton.Appearance.Options.UseForeColor = true;
        this.saveButton.Location = new System.Drawing.Point(817, 47);
        this.saveButton.Name = "btnSendToPh";
        this.saveButton.Size = new System.Drawing.Size(230, 61);
        this.saveButton.TabIndex = 58;
        this.saveButton.Text = "Locked";
        // 
        // presetButton
        // 
        this.presetButton.Location = new System.Drawing.Point(798, 127);
        this.presetButton.Name = "hideMenuButton1";
        this.presetButton.Size = new System.Drawing.Size(171, 23);
        this.presetButton.TabIndex = 59;
        this.presetButton.Text = "hideMenuButton1";
        // 
        // colorPicker
        // 
        this.colorPicker.EditValue = System.Drawing.Color.Empty;
        this.colorPicker.Location = new System.Drawing.Point(829, 532);
        this.colorPicker.Name = "srcr_ProgressBorderColor";
        this.colorPicker.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.colorPicker.Size = new System.Drawing.Size(100, 20);
        this.colorPicker.TabIndex = 60;
        // 
        // recentPathEdit
        // 
        this.recentPathEdit.Location = new System.Drawing.Point(841, 603);
        this.recentPathEdit.Name = "txtAutoFetch";
        this.recentPathEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.recentPathEdit.Size = new System.Drawing.Size(100, 20);
        this.recentPathEdit.TabIndex = 61;
        // 
        // tagPanel
        // 
        this.tagPanel.SetBrowsableProperties(null);
        this.tagPanel.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
        this.tagPanel.HelpVisible = false;
        this.tagPanel.SetHiddenAttributes(null);
        this.tagPanel.SetHiddenProperties(null);
        this.tagPanel.Location = new System.Drawing.Point(798, 178);
        this.tagPanel.Margin = new System.Windows.Forms.Padding(0);
        this.tagPanel.Name = "btn_Main_Exit";
        this.tagPanel.Size = new System.Drawing.Size(249, 284);
        this.tagPanel.TabIndex = 11;
        this.tagPanel.ToolbarVisible = false;
        this.tagPanel.ViewForeColor = System.Drawing.SystemColors.InactiveCaptionText;
        this.tagPanel.Visible = false;
        // 
        // MainForm
        // 
        this.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
        this.Appearance.Options.UseBackColor = true;
        this.Appearance.Options.UseBorderColor = true;
        this.Appearance.Options.UseFont = true;
        this.Appearance.Options.UseTextOptions = true;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(777, 562);
        this.Controls.Add(this.recentPathEdit);
        this.Controls.Add(this.colorPicker);
        this.Controls.Add(this.presetButton);
        this.Controls.Add(this.openFolderButton);
        this.Controls.Add(this.modeGroup);
        this.Controls.Add(this.profilesGroup);
        this.Controls.Add(this.destinationGroup);
        this.Controls.Add(this.saveButton);
        this.Controls.Add(this.tagPanel);
        this.Controls.Add(this.emptyStatePanel);
        this.Controls.Add(this.othersCheck);
        this.Controls.Add(this.timeLabel);
        this.Controls.Add(this.musicCheck);
        this.Controls.Add(this.clearButton);
        this.Controls.Add(this.recursiveCheck);
        this.Controls.Add(this.imagesCheck);
        this.Controls.Add(this.imageCheck);
        this.Controls.Add(this.optionsGroup);
        this.Controls.Add(this.statusBar);
        this.Controls.Add(this.scanButton);
        this.Controls.Add(this.mainMenu);
        this.Controls.Add(this.mainTabs);
        this.Controls.Add(this.contentPanel);
        this.Controls.Add(this.dropPanel);
        this.DoubleBuffered = true;
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.MainMenuStrip = this.mainMenu;
        this.MaximizeBox = false;
        this.MinimumSize = new System.Drawing.Size(787, 594);
        this.Name = "MainForm";
        this.Text = "Ultra File Manager";
        this.Load += new System.EventHandler(this.OnFormLoad);
        this.mainMenu.ResumeLayout(false);
        this.mainMenu.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.mainTabs)).EndInit();
        this.mainTabs.ResumeLayout(false);
        this.previewTab.ResumeLayout(false);
        this.previewTab.PerformLayout();
        this.listContextMenu.ResumeLayout(false);
        this.imagesTab.ResumeLayout(false);
        this.imagesTab.PerformLayout();
        this.musicTab.ResumeLayout(false);
        this.musicTab.PerformLayout();
        this.otherTab.ResumeLayout(false);
        this.otherTab.PerformLayout();
        this.statusBar.ResumeLayout(false);
        this.statusBar.PerformLayout();
        this.optionsGroup.ResumeLayout(false);
        this.optionsGroup.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.masterPathCheck.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.othersCheck.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.musicCheck.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.recursiveCheck.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.imagesCheck.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.imageCheck.Properties)).EndInit();
        this.modeGroup.ResumeLayout(false);
        this.modeGroup.PerformLayout();
        this.dropPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.overallProgress.Properties)).EndInit();
        this.contentPanel.ResumeLayout(false);
        this.contentPanel.PerformLayout();
        this.emptyStatePanel.ResumeLayout(false);
        this.emptyStatePanel.PerformLayout();
        this.destinationGroup.ResumeLayout(false);
        this.profilesGroup.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.colorPicker.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.recentPathEdit.Properties)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion
}
