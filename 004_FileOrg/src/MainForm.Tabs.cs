using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using System.Runtime.InteropServices;

public sealed partial class MainForm : DevExpress.XtraEditors.XtraForm {

    void OnTabChanged(object sender, TabPageChangedEventArgs e)
    {
      this.UpdateActiveTabList();
      switch (this.ActiveTabList.Name)
      {
        case "mnu_Files_ListView":
            this.statusLabel.Text = "Lost: File(s): " + this.musicList.Items.Count.ToString();
          break;
        case "lst_Images":
            this.statusLabel.Text = "Searched: File(s): " + this.imageList.Items.Count.ToString();
          break;
        case "lst_Files":
            this.statusLabel.Text = "Backups: File(s): " + this.videoList.Items.Count.ToString();
          break;
        case "lst_Network":
            this.statusLabel.Text = "Html: File(s): " + this.otherList.Items.Count.ToString();
          break;
      }
    }

    public sealed class ConnectionChecker
    {
        [DllImport("wininet.dll", EntryPoint = "InternetGetConnectedState")]
        private static extern bool InternetGetConnectedState(out int description, int reservedValue);

        public static bool IsConnected()
        {
            int description;
            return InternetGetConnectedState(out description, 0);
        }
    }

    public delegate void RefreshAction();

    public struct ItemInfo
    {
        public string Text;
        public int Position;
        public int Length;
    }

    private delegate void DoWorkHandler(object sender, DoWorkEventArgs e);

    private delegate void BackgroundWorkHandler(object sender, DoWorkEventArgs e);

    private delegate void ListFillHandler(string path, ref List<string> files);

    private delegate void IndexHandler(int index);
}
