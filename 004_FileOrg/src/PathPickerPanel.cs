/*
 * A strip control with a folder text box and browse button, plus a file-list text box filled by a
 * pick dialog. The second constructor seeds both boxes from a FileOperations.PathPair. Browse
 * writes the chosen folder back to the folder box. Load opens ItemPickerDialog on that folder and,
 * on OK, replaces the list box with the checked names.
 */
using System;
using System.Windows.Forms;

public sealed class PathPickerPanel : System.Windows.Forms.UserControl
{
    //コンポメントを管理するためのインスタンス
    private System.ComponentModel.IContainer components;
    //各種ボタン・テキスト等のフィールドを宣言
    private DevExpress.XtraEditors.SimpleButton btSerch;
    private System.Windows.Forms.TextBox dirPathtxtBox;
    private System.Windows.Forms.TextBox fileListtxtBox;
    private DevExpress.XtraEditors.SimpleButton btLoad;

    //コンストラクタ
    public PathPickerPanel()
    {
        InitializeComponent();
    }
    //コンストラクタ2
    public PathPickerPanel(FileOperations.PathPair paths)
    {
        InitializeComponent();
        //コントロールに"枠内のテキストの初期値"を設定
        dirPathtxtBox.Text = paths.Folder;
        fileListtxtBox.Text = paths.FileList;
    }
    //componentを解放
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            //所得したcomponentを解放
            components.Dispose();
        }
        //継承基底メソッドを呼び出す(Dispose(disposing))
        base.Dispose(disposing);
    }
    //コントロールを初期化するメソッド
    private void InitializeComponent()
    {
        //各種ボタン・テキスト等のオブジェクトを生成
        btSerch = new DevExpress.XtraEditors.SimpleButton();
        dirPathtxtBox = new System.Windows.Forms.TextBox();
        fileListtxtBox = new System.Windows.Forms.TextBox();
        btLoad = new DevExpress.XtraEditors.SimpleButton();

        this.SuspendLayout();

        //btSerchオブジェクト
        //エクスプローラーを表示するボタンオブジェクトのロケーションを指定　座標は左上から
        btSerch.Location = new System.Drawing.Point(392, 11);
        //btSerchオブジェクトの名前を指定
        btSerch.Name = StringLookup.Get(-259602582);
        //btSerchオブジェクトのサイズを指定（横、縦）
        btSerch.Size = new System.Drawing.Size(63, 23);
        //btSerchオブジェクトのインデックスを指定
        btSerch.TabIndex = 0;
        //btSerchオブジェクトの表示するテキストを指定
        btSerch.Text = StringLookup.Get(-259594679);
        //btSerchオブジェクトがクリックされた時呼び出すメソッドを指定
        btSerch.Click += new System.EventHandler(browseBtnClick);

        //dirPathtxtBoxオブジェクト
        dirPathtxtBox.Location = new System.Drawing.Point(211, 13);
        dirPathtxtBox.Name = StringLookup.Get(-259602787);
        dirPathtxtBox.Size = new System.Drawing.Size(175, 20);
        dirPathtxtBox.TabIndex = 1;

        //fileListtxtBoxオブジェクト
        fileListtxtBox.Location = new System.Drawing.Point(14, 13);
        fileListtxtBox.Name = StringLookup.Get(-259591711);
        fileListtxtBox.Size = new System.Drawing.Size(100, 20);
        fileListtxtBox.TabIndex = 2;

        //btLoadオブジェクト
        btLoad.Location = new System.Drawing.Point(120, 12);
        btLoad.Name = StringLookup.Get(-259602612);
        btLoad.Size = new System.Drawing.Size(60, 23);
        btLoad.TabIndex = 3;
        btLoad.Text = StringLookup.Get(-259596481);
        btLoad.Click += new System.EventHandler(btnLoaded_Click);

        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(btLoad);
        this.Controls.Add(fileListtxtBox);
        this.Controls.Add(dirPathtxtBox);
        this.Controls.Add(btSerch);
        this.Name = "OriginalTag";
        this.Size = new System.Drawing.Size(460, 45);
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    //参照ボタンが押された時に動作するメソッド
    private void browseBtnClick(object sender, EventArgs value)
    {
        //フォルダブラウザダイアログクラスのオブジェクト生成
        FolderBrowserDialog open = new System.Windows.Forms.FolderBrowserDialog();

        //フォルダに選択されているパスがある場合は指定先を選択されているパスに指定する
        if (dirPathtxtBox.Text != string.Empty && System.IO.Directory.Exists(dirPathtxtBox.Text))
        {
            // Preselects the typed folder only when it exists on disk.
            open.SelectedPath = dirPathtxtBox.Text;
        }

        //フォルダブラウザダイアログを起動させ戻り値がOKだったら、dirPathtxtBoxオブジェクトのテキストに選択したフォルダパスを格納
        if (open.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            dirPathtxtBox.Text = open.SelectedPath;
        }
        // The dialog is disposed after use in both the OK and cancel cases.
        open.Dispose();
    }

    //追加ボタンが押された時に動作するメソッド
    private void btnLoaded_Click(object sender, EventArgs value)
    {
        //選択ダイアログに渡すフォルダーのパス
        string folderPath;
        if (!dirPathtxtBox.Text.EndsWith(StringLookup.Get(-259599255)))
        {
            folderPath = dirPathtxtBox.Text;
        }
        else
        {
            folderPath = dirPathtxtBox.Text + StringLookup.Get(-259599255);
        }
        ItemPickerDialog dialog = new ItemPickerDialog(folderPath);
        //OKが押された場合は選択された項目を区切り文字付きでfileListtxtBoxに格納
        if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            // Cleared first so a new choice replaces the old list; cancelling leaves it as it was.
            fileListtxtBox.Text = string.Empty;
            for (int i = 0; i < dialog.CheckedNames.Length; i++)
            {
                // Each name is followed by the separator, so the text ends with one. Names a and b
                // give a, separator, b, separator.
                fileListtxtBox.Text = fileListtxtBox.Text + dialog.CheckedNames[i].ToString() + StringLookup.Get(-259599255);
            }
        }
        dialog.Dispose();
    }
}
