/*
 * Lets the user pick a day and one of that day's .sum records in the history folder beside the
 * executable, lists the record's entries in three groups, and undoes the checked entries. Changing
 * the date refills cmb_time and selects its first entry. That selection reads the .sum file and
 * refills lv1, so control runs from date to record to entries. On restore, checked a1 entries have
 * their listed path deleted, b1 entries are moved from the second column back to the first, and c1
 * entries are left alone.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using DevExpress.XtraEditors;

public sealed class FileCleanupForm : XtraForm
{
    private IContainer components;
    private DateTimePicker dtp;
    private ComboBox cmb_time;
    private SimpleButton btn_huanyuan;
    private SimpleButton btn_choice;
    private ListView lv1;
    private ColumnHeader col_name;
    private ColumnHeader col_path;

    public FileCleanupForm()
    {
        InitializeComponent();
    }

    /// <summary>
    /// 时间控制备份文件
    /// </summary>
    private void dtp_TimeChange(object sender, EventArgs e)
    {
        // Cleared first so that setting SelectedIndex to 0 below is a change from -1, which raises
        // SelectedIndexChanged and loads the list.
        cmb_time.Items.Clear();
        DateTime sysTimen = dtp.Value;
        // Parts are not zero-padded, so 9 July 2010 gives the folder name 2010_7_9.
        string dateFolder = sysTimen.Year.ToString() + "_" + sysTimen.Month.ToString() + "_" + sysTimen.Day.ToString();
        try
        {
            string[] sumFiles = Directory.GetFiles(Path.GetDirectoryName(Application.ExecutablePath) + @"\history\" + dateFolder + @"\", "*.sum");
            if (sumFiles.Length != 0)
            {
                for (int i = 0; i < sumFiles.Length; i++)
                {
                    cmb_time.Items.Add(Path.GetFileNameWithoutExtension(sumFiles[i]));
                }
            }
            // Throws when no .sum file was found or the day folder is missing, and also carries
            // any exception from the list-loading handler it triggers; all of these end in the
            // catch.
            cmb_time.SelectedIndex = 0;
        }
        catch (Exception ex)
        {
            lv1.Items.Clear();
        }          
    }
    /// <summary>
    /// 对话框初始化
    /// </summary>
    /// <param name="e"></param>
    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
        cmb_time.Items.Clear();
        // The designer sets a fixed earlier date, so assigning the current time raises
        // ValueChanged and dtp_TimeChange fills cmb_time.
        dtp.Value = DateTime.Now;
        try
        {
            // Selects the day's last record; with no records Count - 1 is -1, which leaves nothing
            // selected.
            cmb_time.SelectedIndex = cmb_time.Items.Count - 1;
        }
        catch (Exception ex)
        {

        }            
    }
    /// <summary>
    /// 打开控制
    /// </summary>
    private void btn_choice_Click(object sender, EventArgs e)
    {
        DialogResult = DialogResult.OK;   
    }
    /// <summary>
    /// 列出文件
    /// </summary>
    private void cmb_time_SelectedIndexChanged(object sender, EventArgs e)
    {
        lv1.Items.Clear();
        DateTime sysTimen = dtp.Value;
        string dateFolder = sysTimen.Year.ToString() + "_" + sysTimen.Month.ToString() + "_" + sysTimen.Day.ToString();
        string path = Path.GetDirectoryName(Application.ExecutablePath) + @"\history\" + dateFolder + @"\" + cmb_time.Text + @".sum";
        string[] allcontent= File.ReadAllLines(path);       
        
       // The first two lines of the .sum file are skipped; each later line is a prefix, then '#',
       // then the entry text.
       for (int i = 2; i <allcontent.Length; i++) 
        {
            string record = string.Empty;
            string fileName=string.Empty;
            string filePath=string.Empty;
            // The prefix is everything before the first '#'; a line with no '#' makes IndexOf
            // return -1, Substring throws, and this handler stops.
            string sep=allcontent[i].Substring(0,allcontent[i].IndexOf("#"));

            if (sep == "<T>")
            {
                // record keeps the '#' at index 0. For the 3-character prefix "<T>" the '#' is at
                // line index 3, so record positions are line positions minus 3, while the "lx."
                // index below is taken in the full line.
                record = allcontent[i].Substring(allcontent[i].IndexOf("#"));
                fileName = record.Substring(1, allcontent[i].IndexOf(@"lx.") - 5);
                filePath = record.Substring(allcontent[i].IndexOf(@"lx.")); 


                ListViewItem item = new ListViewItem(new string[] { fileName ,  filePath}, lv1.Groups[0]);
                lv1.Items.Add(item);
                
            }
            else if (sep == "b1")
            {
                // With the 2-character prefix "b1", record positions are line positions minus 2;
                // the name gets one more character than in the "<T>" case, and the path starts one
                // past the "lx." index.
                record = allcontent[i].Substring(allcontent[i].IndexOf("#"));
                fileName = record.Substring(1, allcontent[i].IndexOf(@"lx.") - 4);
                filePath = record.Substring(allcontent[i].IndexOf(@"lx.")+1);

                ListViewItem item = new ListViewItem(new string[] { fileName, filePath }, lv1.Groups[1]);   

               lv1.Items.Add(item);
            }
            else
            {
                record = allcontent[i].Substring(allcontent[i].IndexOf("#"));
                // Any other prefix keeps everything after '#' as the name with no path, in group
                // c1, which restore ignores.
                fileName = record.Substring(1);

                ListViewItem item = new ListViewItem(new string[] { fileName, string.Empty }, lv1.Groups[2]);   

                lv1.Items.Add(item);
            }           
          
        }

        // A width of -1 sizes each column to its longest item now that the list is filled.
        lv1.Columns[0].Width=-1;
        lv1.Columns[1].Width = -1;
    }
    /// <summary>
    /// 还原控制
    /// </summary>
    private void btn_huanyuan_Click(object sender, EventArgs e)
    {
        // Walks backwards because unchecking an item removes it from CheckedItems; walking forward
        // would shift later items down and skip them.
        for (int i = lv1.CheckedItems.Count - 1; i >= 0 ; i--) 
        {
            string groupName = lv1.CheckedItems[i].Group.Name;
            switch (groupName) 
            {
                case "a1": 
                    string fileName= lv1.CheckedItems[i].SubItems[0].Text;
                    string filePath = lv1.CheckedItems[i].SubItems[1].Text;
                    if (File.Exists(filePath))
                    {
                        try
                        {
                            File.Delete(filePath);
                            lv1.CheckedItems[i].Checked = false;
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("删除文件出错" + filePath);
                        }
                    }
                    break;                
                case "b1":
                    string originalPath = lv1.CheckedItems[i].SubItems[0].Text;
                    string movedPath = lv1.CheckedItems[i].SubItems[1].Text;
                    if (File.Exists(movedPath))
                    {
                        try
                        {
                            // File.Move throws if the first-column path already exists or its
                            // folder is missing. Moved b1 entries stay checked.
                            File.Move(movedPath, originalPath);
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("还原文件出错" + movedPath);
                        }
                    }
                    break;
                default:
                    break;
            }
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

    /// <summary>
    /// Group order a1, b1, c1 must be kept: the list loader picks groups by index 0 to 2, and the
    /// restore switch matches them by Name.
    /// </summary>
    private void InitializeComponent()
    {
        ListViewGroup listViewGroup1 = new ListViewGroup("a1", HorizontalAlignment.Left);
        ListViewGroup listViewGroup2 = new ListViewGroup("b1", HorizontalAlignment.Left);
        ListViewGroup listViewGroup3 = new ListViewGroup("c1", HorizontalAlignment.Left);
        this.dtp = new DateTimePicker();
        this.cmb_time = new ComboBox();
        this.btn_huanyuan = new SimpleButton();
        this.btn_choice = new SimpleButton();
        this.lv1 = new ListView();
        this.col_name = new ColumnHeader();
        this.col_path = new ColumnHeader();
        this.SuspendLayout();
        // 
        // dtp
        // 
        this.dtp.Location = new Point(29, 32);
        this.dtp.Name = "dtp";
        this.dtp.Size = new Size(472, 21);
        this.dtp.TabIndex = 0;
        this.dtp.Value = new DateTime(2010, 7, 9, 13, 24, 6, 0);
        this.dtp.ValueChanged += new EventHandler(this.dtp_TimeChange);
        // 
        // cmb_time
        // 
        this.cmb_time.FormattingEnabled = true;
        this.cmb_time.Location = new Point(507, 31);
        this.cmb_time.Name = "cmb_time";
        this.cmb_time.Size = new Size(156, 21);
        this.cmb_time.TabIndex = 1;
        this.cmb_time.SelectedIndexChanged += new EventHandler(this.cmb_time_SelectedIndexChanged);
        // 
        // btn_huanyuan
        // 
        this.btn_huanyuan.Location = new Point(507, 593);
        this.btn_huanyuan.Name = "btn_huanyuan";
        this.btn_huanyuan.Size = new Size(75, 23);
        this.btn_huanyuan.TabIndex = 3;
        this.btn_huanyuan.Text = string.Empty;
        this.btn_huanyuan.Click += new EventHandler(this.btn_huanyuan_Click);
        // 
        // btn_choice
        // 
        this.btn_choice.Location = new Point(588, 593);
        this.btn_choice.Name = "btn_choice";
        this.btn_choice.Size = new Size(75, 23);
        this.btn_choice.TabIndex = 4;
        this.btn_choice.Text = string.Empty;
        this.btn_choice.Click += new EventHandler(this.btn_choice_Click);
        // 
        // lv1
        // 
        this.lv1.CheckBoxes = true;
        this.lv1.Columns.AddRange(new ColumnHeader[] {
            this.col_name,
            this.col_path});
        listViewGroup1.Header = "a1";
        listViewGroup1.Name = "a1";
        listViewGroup2.Header = "b1";
        listViewGroup2.Name = "b1";
        listViewGroup3.Header = "c1";
        listViewGroup3.Name = "c1";
        this.lv1.Groups.AddRange(new ListViewGroup[] {
            listViewGroup1,
            listViewGroup2,
            listViewGroup3});
        this.lv1.Location = new Point(29, 58);
        this.lv1.Name = "lv1";
        this.lv1.Size = new Size(634, 520);
        this.lv1.TabIndex = 5;
        this.lv1.UseCompatibleStateImageBehavior = false;
        this.lv1.View = View.Details;
        // 
        // col_name
        // 
        this.col_name.Text = string.Empty;
        this.col_name.Width = 304;
        // 
        // col_path
        // 
        this.col_path.Text = string.Empty;
        this.col_path.Width = 370;
        // 
        // FileCleanupForm
        // 
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(686, 624);
        this.Controls.Add(this.lv1);
        this.Controls.Add(this.btn_choice);
        this.Controls.Add(this.btn_huanyuan);
        this.Controls.Add(this.cmb_time);
        this.Controls.Add(this.dtp);
        this.FormBorderStyle = FormBorderStyle.Fixed3D;
        this.Name = "FileCleanupForm";
        this.Text = "FileCleanupForm";
        this.ResumeLayout(false);
    }
}
