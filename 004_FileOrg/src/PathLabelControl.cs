/*
 * Shows a file path in a label, shortened by the Windows shell to a fixed character count.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using DevExpress.XtraEditors;

public sealed class PathLabelControl : UserControl
{
    private IContainer components;
    private LabelControl lb_path;

    /// <summary>
    /// Returns the number of characters written, or the buffer size needed when cchBuffer is too
    /// small, and 0 on failure.
    /// </summary>
    [DllImport("kernel32.dll", EntryPoint = "GetShortPathName", CharSet = CharSet.Auto)]
    public static extern Int32 GetShortPathName(
    [MarshalAs(UnmanagedType.LPTStr)]   String lpszLongPath,             //长文件名路径
    [MarshalAs(UnmanagedType.LPTStr)]    StringBuilder lpszShortPath,    //短文件名路径
    int cchBuffer);                               //buffer长度
    [DllImport("shlwapi.dll", EntryPoint = "PathCompactPathEx", CharSet = CharSet.Auto)]
    private static extern bool PathCompactPathEx(
    [Out]   System.Text.StringBuilder pszOut,
    string szPath,
    int cchMax,
    int dwFlags);

    public PathLabelControl()
    {
        InitializeComponent();
    }
    public PathLabelControl(string filePath, FileOperations.MediaKind kind)
    {
        InitializeComponent();
        System.Text.StringBuilder path = new System.Text.StringBuilder(50);
        // cchMax 35 includes the terminating null, so at most 34 characters are shown, with part
        // of a longer path replaced by an ellipsis; the 50-character buffer exceeds that. The last
        // argument is reserved and must be 0.
        PathCompactPathEx(path, filePath, 35, 0);
        lb_path.Text = path.ToString();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.lb_path = new LabelControl();
        this.SuspendLayout();
        // 
        // lb_path
        // 
        this.lb_path.AutoEllipsis = true;
        this.lb_path.Location = new Point(12, 14);
        this.lb_path.Name = "lb_path";
        this.lb_path.Size = new Size(188, 20);
        this.lb_path.TabIndex = 0;
        this.lb_path.Text = string.Empty;
        // 
        // PathLabelControl
        // 
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.lb_path);
        this.Name = "PathLabelControl";
        this.Size = new Size(203, 66);
        this.ResumeLayout(false);
    }
}
