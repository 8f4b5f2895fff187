/*
 * Right-clicking a button lists the `.txt` profiles in the application-data `Other` folder as menu
 * items, and picking one passes its name to `Layouts.LoadTemplate` and `SaveEntryPath` and sets
 * `layoutChanged`. The auto-save toggle rewrites the third line of a settings file, and the skin
 * handler applies and saves the chosen skin name.
 */
using System;
using System.Windows.Forms;
using System.IO;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using System.CodeDom.Compiler;
using FileOrg.Properties;
using DevExpress;

public sealed partial class MainForm : XtraForm
{
    #region Context Menu for Theme
    void ShowLayoutMenu(object sender, MouseEventArgs e)
    {
        if (e.Button == System.Windows.Forms.MouseButtons.Right)
        {
            layoutMenu.Items.Clear();
            // Only `.txt` files directly in this folder are listed, and each item's text is the
            // bare file name, which the click handler passes on as the template name.
            String[] files = Directory.GetFiles(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\UFM\Profile\Other", "*.txt");
            for (int i = 0; i < files.Length; i++)
            {
                System.Windows.Forms.ToolStripMenuItem mnuNew = new System.Windows.Forms.ToolStripMenuItem();
                mnuNew.Text = Path.GetFileNameWithoutExtension(files[i]);
                mnuNew.Click += new System.EventHandler(OnLayoutMenuItemClick);
                layoutMenu.Items.Add(mnuNew);
            }
            // `sender` must be a `SimpleButton`; the menu opens 20 pixels below the button's
            // top-left corner.
            layoutMenu.Show((SimpleButton)sender, 0, 20);
        }
    }
    void OnLayoutMenuItemClick(object sender, EventArgs e)
    {
        System.Windows.Forms.ToolStripMenuItem thisMenu = sender as ToolStripMenuItem;
        Layouts.LoadTemplate(thisMenu.Text);
        Layouts.SaveEntryPath(thisMenu.Text);
        layoutChanged = true;
    }
    #endregion

    void ToggleAutoSave(object sender, EventArgs e)
    {
        if (File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\UFM\installtion.txt"))
        {
            String[] vars = File.ReadAllLines(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\UFM\installtion.txt");
            // The file needs at least three lines, and the third must parse as a boolean.
            bool value = Convert.ToBoolean(vars[2]);
            // The parsed value is overwritten: the stored value becomes the opposite of `Checked`,
            // so a checked item writes "False".
            if (autoSaveItem.Checked)
            {
                value = false;
            }
            else
            {
                value = true;
            }
            vars[2] = value.ToString();
            File.WriteAllLines(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\UFM\installtion.txt", vars);
        }
    }

    #region Theme Change events
    void OnPlaceholderClick(object sender, EventArgs e)
    {
    }
    void ApplySkin(object sender, EventArgs e)
    {
        UserLookAndFeel.Default.SetSkinStyle(skinComboBox.Text.ToString());
        // Saving the skin name in user settings persists it beyond this session.
        Settings.Default.Theme = skinComboBox.Text.ToString();
        Settings.Default.Save();
    }
    #endregion

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
