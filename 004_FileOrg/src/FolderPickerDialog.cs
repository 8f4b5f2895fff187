/*
 * Edits a stored list of folder paths kept in a row file under the user's application-data folder,
 * read and written through AppState.ExclusionLoader. Paths are added one at a time from the text
 * box, or as every logical drive at once. They are removed by checking exactly one list row and
 * pressing the remove button. Every change rereads the file, edits the list, saves it and then
 * rebuilds the ListView from the file, so the view is never edited directly. The finish button
 * only sets DialogResult to OK.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.IO;

public sealed class FolderPickerDialog : DevExpress.XtraEditors.XtraForm
{
    #region Constructor
    #region ☆class field☆
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.SimpleButton btnFinish;
    private System.Windows.Forms.TabPage tpTrainCategory;
    private DevExpress.XtraEditors.SimpleButton btnSearchSkip;
    private DevExpress.XtraEditors.SimpleButton btnSearchAll;
    private System.Windows.Forms.TextBox tbDirPath;
    private System.Windows.Forms.ListView lvDirectoryPanel;
    private System.Windows.Forms.ColumnHeader DirHeader;
    private System.Windows.Forms.TabControl tcClassifyAndSetting;
    private DevExpress.XtraEditors.LabelControl lblMessage;
    private DevExpress.XtraEditors.LabelControl lblMessage2;
    private DevExpress.XtraEditors.SimpleButton btnDirSearch;
    private DevExpress.XtraEditors.SimpleButton btnFinishSearch;
    /// <summary>
    /// Counters reset at the start of each add action and raised by AddDriverateg for each accepted
    /// or rejected path.
    /// </summary>
    int dir_finish_number = 0;
    int dir_bad_number = 0;
    #endregion
    public FolderPickerDialog()
    {
        InitializeComponent();
    }
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null)) components.Dispose();
        base.Dispose(disposing);
    }
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FolderPickerDialog));
        this.btnFinish = new DevExpress.XtraEditors.SimpleButton();
        this.tpTrainCategory = new System.Windows.Forms.TabPage();
        this.btnSearchSkip = new DevExpress.XtraEditors.SimpleButton();
        this.btnSearchAll = new DevExpress.XtraEditors.SimpleButton();
        this.tbDirPath = new System.Windows.Forms.TextBox();
        this.lvDirectoryPanel = new System.Windows.Forms.ListView();
        this.DirHeader = new System.Windows.Forms.ColumnHeader();
        this.tcClassifyAndSetting = new System.Windows.Forms.TabControl();
        this.lblMessage = new DevExpress.XtraEditors.LabelControl();
        this.lblMessage2 = new DevExpress.XtraEditors.LabelControl();
        this.btnDirSearch = new DevExpress.XtraEditors.SimpleButton();
        this.btnFinishSearch = new DevExpress.XtraEditors.SimpleButton();
        this.tpTrainCategory.SuspendLayout();
        this.tcClassifyAndSetting.SuspendLayout();
        this.SuspendLayout();
        // 
        // btnFinish
        // 
        this.btnFinish.Location = new System.Drawing.Point(368, 496);
        this.btnFinish.Name = "btnFinish";
        this.btnFinish.Size = new System.Drawing.Size(75, 23);
        this.btnFinish.TabIndex = 0;
        this.btnFinish.Text = "完了(&F)";
        this.btnFinish.Click += new System.EventHandler(this.FinishSearchSetting);
        // 
        // tpTrainCategory
        // 
        this.tpTrainCategory.Controls.Add(this.btnSearchSkip);
        this.tpTrainCategory.Location = new System.Drawing.Point(4, 22);
        this.tpTrainCategory.Name = "tpTrainCategory";
        this.tpTrainCategory.Size = new System.Drawing.Size(429, 437);
        this.tpTrainCategory.TabIndex = 1;
        this.tpTrainCategory.Text = "ドライブ";
        this.tpTrainCategory.UseVisualStyleBackColor = true;
        // 
        // btnSearchSkip
        // 
        this.btnSearchSkip.Location = new System.Drawing.Point(329, 19);
        this.btnSearchSkip.Name = "btnSearchSkip";
        this.btnSearchSkip.Size = new System.Drawing.Size(75, 23);
        this.btnSearchSkip.TabIndex = 3;
        this.btnSearchSkip.Text = "解析(&K)";
        this.btnSearchSkip.Click += new System.EventHandler(this.btnSearchSkip_Click);
        // 
        // btnSearchAll
        // 
        this.btnSearchAll.Location = new System.Drawing.Point(368, 108);
        this.btnSearchAll.Name = "btnSearchAll";
        this.btnSearchAll.Size = new System.Drawing.Size(75, 23);
        this.btnSearchAll.TabIndex = 2;
        this.btnSearchAll.Text = "全解析(&A)";
        this.btnSearchAll.Click += new System.EventHandler(this.btnSearchAll_Click);
        // 
        // tbDirPath
        // 
        this.tbDirPath.Location = new System.Drawing.Point(12, 108);
        this.tbDirPath.Name = "tbDirPath";
        this.tbDirPath.Size = new System.Drawing.Size(260, 20);
        this.tbDirPath.TabIndex = 1;
        // 
        // lvDirectoryPanel
        // 
        this.lvDirectoryPanel.Activation = System.Windows.Forms.ItemActivation.OneClick;
        this.lvDirectoryPanel.CheckBoxes = true;
        this.lvDirectoryPanel.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.DirHeader});
        this.lvDirectoryPanel.GridLines = true;
        this.lvDirectoryPanel.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
        this.lvDirectoryPanel.Location = new System.Drawing.Point(12, 148);
        this.lvDirectoryPanel.Name = "lvDirectoryPanel";
        this.lvDirectoryPanel.Size = new System.Drawing.Size(431, 326);
        this.lvDirectoryPanel.TabIndex = 0;
        this.lvDirectoryPanel.UseCompatibleStateImageBehavior = false;
        this.lvDirectoryPanel.View = System.Windows.Forms.View.Details;
        this.lvDirectoryPanel.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.TrainCategorieslvItemChecked);
        this.lvDirectoryPanel.SelectedIndexChanged += new System.EventHandler(this.TrainCategorieslvSelectIndexChanged);
        this.lvDirectoryPanel.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.TrainCategorieslvItemCheck);
        this.lvDirectoryPanel.Click += new System.EventHandler(this.TrainCategorieslvItemClick);
        // 
        // DirHeader
        // 
        this.DirHeader.Width = 92;
        // 
        // tcClassifyAndSetting
        // 
        this.tcClassifyAndSetting.Controls.Add(this.tpTrainCategory);
        this.tcClassifyAndSetting.Location = new System.Drawing.Point(643, 126);
        this.tcClassifyAndSetting.Name = "tcClassifyAndSetting";
        this.tcClassifyAndSetting.SelectedIndex = 0;
        this.tcClassifyAndSetting.Size = new System.Drawing.Size(437, 463);
        this.tcClassifyAndSetting.TabIndex = 1;
        // 
        // lblMessage
        // 
        this.lblMessage.Location = new System.Drawing.Point(9, 20);
        this.lblMessage.Name = "lblMessage";
        this.lblMessage.Size = new System.Drawing.Size(316, 39);
        this.lblMessage.TabIndex = 3;
        this.lblMessage.Text = "ファイルを検索したいドライブを選択してください。";
        // 
        // lblMessage2
        // 
        this.lblMessage2.Location = new System.Drawing.Point(12, 74);
        this.lblMessage2.Name = "lblMessage2";
        this.lblMessage2.Size = new System.Drawing.Size(417, 26);
        this.lblMessage2.TabIndex = 4;
        this.lblMessage2.Text = "ドライブの選択でなく、一時的に除くことができるフォルダーを追加できます。";
        // 
        // btnDirSearch
        // 
        this.btnDirSearch.Location = new System.Drawing.Point(283, 108);
        this.btnDirSearch.Name = "btnDirSearch";
        this.btnDirSearch.Size = new System.Drawing.Size(75, 23);
        this.btnDirSearch.TabIndex = 5;
        this.btnDirSearch.Text = "参照(&B)";
        this.btnDirSearch.Click += new System.EventHandler(this.btnDirSearch_Click);
        // 
        // btnFinishSearch
        // 
        this.btnFinishSearch.Location = new System.Drawing.Point(361, 440);
        this.btnFinishSearch.Name = "btnFinishSearch";
        this.btnFinishSearch.Size = new System.Drawing.Size(75, 23);
        this.btnFinishSearch.TabIndex = 6;
        this.btnFinishSearch.Text = "取り消し(&D)";
        this.btnFinishSearch.Click += new System.EventHandler(this.btnFinishSearch_Click);
        // 
        // FolderPickerDialog
        // 
        this.Appearance.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.Appearance.Options.UseFont = true;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(451, 532);
        this.ControlBox = false;
        this.Controls.Add(this.btnFinishSearch);
        this.Controls.Add(this.btnDirSearch);
        this.Controls.Add(this.lblMessage2);
        this.Controls.Add(this.lblMessage);
        this.Controls.Add(this.tcClassifyAndSetting);
        this.Controls.Add(this.btnSearchAll);
        this.Controls.Add(this.tbDirPath);
        this.Controls.Add(this.btnFinish);
        this.Controls.Add(this.lvDirectoryPanel);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.Name = "FolderPickerDialog";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "検索設定";
        this.Load += new System.EventHandler(this.FolderPickerDialog_Load);
        this.tpTrainCategory.ResumeLayout(false);
        this.tcClassifyAndSetting.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();

    }
    #endregion

    #region ☆method field☆
    //ドライブやドライバーに関する検索内容を更新する。
    private void SearchDriverDatalvUpdate()
    {
        // Items and groups are rebuilt from scratch. The remove button is disabled because no row
        // is checked after the rebuild.
        this.lvDirectoryPanel.Items.Clear();
        this.lvDirectoryPanel.Groups.Clear();
        this.btnFinishSearch.Enabled = false;
        //フォルダーのパスを登録しているファイルのデータを取得する。
        string[] lv_tempdata = AppState.ExclusionLoader.ReadRowsIfExists(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + StringLookup.Get(-259592886));
        //lv_tempdataの中にあるドライバーグループ数を手懸かるための文字列
        List<string> lv_text_group = new List<string>();
        //データからドライブを抽出し、ドライブの内容によって列を作る。
        for (int lv_index = 0; lv_index < lv_tempdata.Length; lv_index++)
        {
            //lv_indexに入ってうる文字列のドライブを抽出
            string lv_text = System.IO.Path.GetPathRoot(lv_tempdata[lv_index]);
            // Collects distinct path roots in first-seen order. For example, rows C:\a, D:\b and
            // C:\c give groups C:\ and D:\.
            if (!lv_text_group.Contains(lv_text))
            {
                //これまでにまだ入れていないドライブの場合は、listViewにそのドライブを書き込み、ドライブごとの項目を作成
                lv_text_group.Add(lv_text);
                // The group index matches the position in lv_text_group, which the second loop
                // relies on when it takes Groups[lv_index].
                lvDirectoryPanel.Groups.Add(new ListViewGroup(lv_text));
            }
        }
        //読み込んだドライブを1列にまとめてlistviewのアイテムとして出力する。
        for (int lv_index = 0; lv_index < lv_text_group.Count; lv_index++)
        {
            // Scans every row once per group and adds a row only under the group with its root, so
            // each row appears once. With an empty file neither loop runs and the list stays
            // empty.
            for (int lv_index2 = 0; lv_index2 < lv_tempdata.Length; lv_index2++)
            {
                try
                {
                    //ドライブ毎にリストビューアイテムを作成
                    ListViewItem lv_tempListViewItem = new ListViewItem(lv_tempdata[lv_index2]);
                    if (System.IO.Path.GetPathRoot(lv_tempdata[lv_index2]) == lv_text_group[lv_index])
                    {
                        //ドライグごとの記載内場に挿入する。
                        lv_tempListViewItem.Group = lvDirectoryPanel.Groups[lv_index];
                        //リストビュアイテムを表示
                        this.lvDirectoryPanel.Items.Add(lv_tempListViewItem);
                    }
                }
                catch (System.Exception lv_ex)
                {

                }
            }
        }
        //表示しているドライブを1列に整える。
        this.lvDirectoryPanel.Columns[0].Width = -1;
    }

    //完了ボタンが押された時にダイアログを閉じる。
    private void FinishSearchSetting(object sender, EventArgs e)
    {
        // Setting DialogResult on a modal form closes it and makes ShowDialog return OK.
        this.DialogResult = DialogResult.OK;
    }
    #region 全解析を押した場合のコントロールを。
    //全解析を押した場合に動作するコントロール
    private void btnSearchAll_Click(object sender, EventArgs e)
    {
        //ファイル解析を行うディレクトリーの数
        this.dir_finish_number = 0;
        //解析を行えなかったディレクトリーの数
        this.dir_bad_number = 0;
        // The list is hidden while the rows are rewritten and rebuilt, then shown again.
        this.lvDirectoryPanel.Hide();
        // An empty or non-existent path is counted in dir_bad_number, and the stored list is saved
        // unchanged.
        this.AddDriverateg(tbDirPath.Text);
        this.lvDirectoryPanel.Show();           
    }
    //指定したフォルダーをデータに追加するメソッド
    private void AddDriverateg(string dir_path)
    {
        //これまでに保存したディレクトリのパスを取得する
        List<string> lv_driver_data = new List<string>();
        lv_driver_data.AddRange(AppState.ExclusionLoader.ReadRowsIfExists(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + StringLookup.Get(-259592886)));
        // Only existing directories not yet stored are added. The match is an exact string
        // compare, so C:\x and C:\x\ are kept as separate rows.
        if (System.IO.Directory.Exists(dir_path) && !lv_driver_data.Contains(dir_path))
        {
            //フォルダ追加してもよいと、判断できた場合に、フォルダのデータを記録する。
            lv_driver_data.Add(dir_path);
            this.dir_finish_number++;
        }
        else
        {
            this.dir_bad_number++;
        }
        string[] lv_new_driver_datas = new string[lv_driver_data.Count];
        lv_driver_data.CopyTo(lv_new_driver_datas);
        // Saved on both branches, so a rejected path still rewrites the file with the same rows.
        AppState.ExclusionLoader.SaveRows(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + StringLookup.Get(-259592886), lv_new_driver_datas);
        this.lvDirectoryPanel.Items.Clear();
        this.lvDirectoryPanel.Groups.Clear();
        this.tbDirPath.Text = string.Empty;
        //ドライブやドライバーに関する検索内容を更新する。
        this.SearchDriverDatalvUpdate();
    }
    #endregion
    //解析ボタンが押された時に動作するメソッド
    private void btnSearchSkip_Click(object sender, EventArgs e)
    {
        //ファイル解析を行うディレクトリーの数
        this.dir_finish_number = 0;
        //解析を行えなかったディレクトリーの数
        this.dir_bad_number = 0;
        this.lvDirectoryPanel.Hide();
        // Each drive root, such as C:\, goes through AddDriverateg on its own, so every drive
        // costs a read, a save and a rebuild. A drive already stored, or one whose
        // Directory.Exists check fails, is counted as bad.
        string[] lv_alldir = Environment.GetLogicalDrives();
        int lv_return_data = 0;
        //ドライブを纏める
        for (int lv_index = 0; lv_index < lv_alldir.Length; lv_index++)
        {
            if (lv_alldir[lv_index] != null)
            {
                this.AddDriverateg(lv_alldir[lv_index]);
                lv_return_data++;
            }
        }
        this.lvDirectoryPanel.Show();
    }
    //ディレクトリー参照ボタンが押された時に動作するメソッド
    private void btnDirSearch_Click(object sender, EventArgs e)
    {
        FolderBrowserDialog lv_dialog = new System.Windows.Forms.FolderBrowserDialog();
        // Opens the browser at the typed folder only when it exists; otherwise the dialog uses its
        // default start.
        if (tbDirPath.Text != string.Empty && System.IO.Directory.Exists(tbDirPath.Text))
        {
            lv_dialog.SelectedPath = tbDirPath.Text;
        }

        if (lv_dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            // Cancel leaves the text box unchanged. The path is stored only when the add button is
            // pressed.
            tbDirPath.Text = lv_dialog.SelectedPath;
        }
    }

    /// <summary>
    /// Remove is allowed only with exactly one checked row, since btnFinishSearch_Click acts on
    /// CheckedItems[0] alone. The click, check and selection handlers below repeat this rule.
    /// </summary>
    private void TrainCategorieslvSelectIndexChanged(object sender, EventArgs e)
    {
        if (this.lvDirectoryPanel.CheckedItems.Count == 1)
        {
            this.btnFinishSearch.Enabled = true;
            return;
        }
        this.btnFinishSearch.Enabled = false;
    }

    //これまでに範囲指定したドライブのファイルやフォルダーをデータから削除する。
    private void btnFinishSearch_Click(object sender, EventArgs e)
    {
        // The button is enabled only with one checked row, so index 0 is that row. List.Remove
        // then drops the first stored row with the same text.
        string lv_selected_tag = this.lvDirectoryPanel.CheckedItems[0].Text;
        List<string> lv_driver_data = new List<string>();
        //これまで取得していたフォルダーのパスのデータを取得する
        lv_driver_data.AddRange(AppState.ExclusionLoader.ReadRowsIfExists(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + StringLookup.Get(-259592886)));
        //選択したタグを除く。
        lv_driver_data.Remove(lv_selected_tag);
        //これまでに範囲指定したドライブのファイルやフォルダーをデータから削除する。
        AppState.ExclusionLoader.SaveRows(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + StringLookup.Get(-259592886), lv_driver_data.ToArray());
        //ドライブやドライバーに関する検索内容を更新する。
        this.SearchDriverDatalvUpdate();
    }

    private void TrainCategorieslvItemClick(object sender, EventArgs e)
    {
        if (this.lvDirectoryPanel.CheckedItems.Count == 1)
        {
            this.btnFinishSearch.Enabled = true;
            return;
        }
        this.btnFinishSearch.Enabled = false;
    }

    private void TrainCategorieslvItemChecked(object sender, ItemCheckedEventArgs e)
    {
        if (this.lvDirectoryPanel.CheckedItems.Count == 1)
        {
            this.btnFinishSearch.Enabled = true;
            return;
        }
        this.btnFinishSearch.Enabled = false;
    }

    /// <summary>
    /// ItemCheck is raised before the check state changes, so the count here is the old one.
    /// ItemChecked, raised afterwards, sets the final state.
    /// </summary>
    private void TrainCategorieslvItemCheck(object sender, ItemCheckEventArgs e)
    {
        if (this.lvDirectoryPanel.CheckedItems.Count == 1)
        {
            this.btnFinishSearch.Enabled = true;
            return;
        }
        this.btnFinishSearch.Enabled = false;
    }
    //フォームロード時に動作するメソッド
    private void FolderPickerDialog_Load(object sender, EventArgs e)
    {
        //ファイル検索対象ドライブ一覧を表示
        try
        {
            // Any error while reading or listing is swallowed, leaving the list empty or partly
            // filled.
            this.SearchDriverDatalvUpdate();
        }
        catch (System.Exception exception)
        {
        }
        this.btnFinishSearch.Enabled = false;
    }
    #endregion
}
