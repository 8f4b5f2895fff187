using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace shellext
{
    // "Organize All Files": a profile for each kind of file, then the request to the main program.
    public class SettingWindow : Form
    {
        static readonly string[] Kinds = { "Musics", "Videos", "Images", "Other" };
        private List<string> files = new List<string>();
        private ComboBox[] profiles = new ComboBox[4];

        public SettingWindow()
        {
            Text = "Organize All Files";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(300, 160);
            string appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            // the active profile of each kind, as the main program keeps them: music, video, image, other
            string[] active = File.ReadAllLines(appData + @"\UFM\ultrafm.ini");
            for (int i = 0; i < Kinds.Length; i++)
            {
                Label label = new Label();
                label.Text = Kinds[i];
                label.Location = new Point(12, 15 + i * 28);
                label.AutoSize = true;
                profiles[i] = new ComboBox();
                profiles[i].DropDownStyle = ComboBoxStyle.DropDownList;
                profiles[i].Location = new Point(90, 12 + i * 28);
                profiles[i].Width = 198;
                foreach (string profile in Directory.GetFiles(appData + @"\UFM\Profile\" + Kinds[i] + @"\", "*.txt"))
                {
                    profiles[i].Items.Add(Path.GetFileNameWithoutExtension(profile));
                }
                profiles[i].SelectedItem = active[i];
                Controls.Add(label);
                Controls.Add(profiles[i]);
            }
            Button organize = new Button();
            organize.Text = "Organize";
            organize.Location = new Point(213, 125);
            organize.Click += new EventHandler(OnOrganizeClick);
            Controls.Add(organize);
            AcceptButton = organize;
        }

        public SettingWindow(object tag, string kind, int processId)
            : this()
        {
            files.AddRange((List<string>)tag);
        }

        private void OnOrganizeClick(object sender, EventArgs e)
        {
            TransferObject.Item item = new TransferObject.Item();
            item.files.AddRange(files);
            item.IncludeSubDirectory = true;
            item.MusicProfileName = profiles[0].Text;
            item.VideoProfileName = profiles[1].Text;
            item.ImageProfileName = profiles[2].Text;
            item.OtherProfileName = profiles[3].Text;
            ContextMenua.Loading loading = new ContextMenua.Loading();
            loading.load(new ContextMenuExtension9().ObjectToByteArray(item));
            loading.Show();
            Close();
        }
    }
}
