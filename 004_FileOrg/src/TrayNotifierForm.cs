/*
 * A small always-on-top popup shows a notice at the bottom-right of the first screen and hides
 * itself on a timer tick. A tray icon's context menu drives the main form and toggles a saved
 * toolbox setting. ShowNotice fills the controls, resets opacity and starts the timer. Clicking
 * the popup, its text or its link hides it, and for one notice type also opens a config form.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

public sealed class TrayNotifierForm : XtraForm
{
	private FileSearchForm fileSearchForm;

	private string NotifiMessage;

	private Timer fadeTimer;

	private bool IsTrade;

	private System.ComponentModel.IContainer components;

	internal NotifyIcon trayIcon;

	private LabelControl Message;

	private LinkLabel detailLink;

	private TextBox DetailMessage;

	private ContextMenuStrip TaskbarMenu;

	private ToolStripMenuItem toolStripMenuItem1;

	private ToolStripMenuItem showWindow;

	private ToolStripMenuItem showBox;

	private ToolStripSeparator toolStripSeparator1;

	private ToolStripMenuItem exitStripMenu;

	private ToolStripSeparator toolStripSeparator2;

	public TrayNotifierForm()
	{
		this.InitializeComponent();
		// Both branches set the same tooltip; only non-XP systems attach the context menu to the
		// tray icon.
		if (AppState.IsWindowsXP)
		{
			this.trayIcon.Text = "Ultra File Manager";
		}
		else
		{
			this.trayIcon.Text = "Ultra File Manager";
			this.trayIcon.ContextMenuStrip = this.TaskbarMenu;
		}
		// Aligns the form's right and bottom edges with the first screen's working area, e.g. 1920
		// minus the form width for Left.
		base.Left = Screen.AllScreens[0].WorkingArea.Width - base.Width;
		base.Top = Screen.AllScreens[0].WorkingArea.Height - base.Height;
		this.fadeTimer = new System.Windows.Forms.Timer();
		this.fadeTimer.Tick += new EventHandler(this.FadeTimer_Tick);
		// At 8000 ms, a notice stays fully visible for 8 seconds before the first tick.
		this.fadeTimer.Interval = 8000;
		// The check state starts from the saved ShowToolbox setting, so each click toggles from
		// the persisted value.
		this.exitStripMenu.Checked = FileOrg.Properties.Settings.Default.ShowToolbox;
		this.fileSearchForm = new FileSearchForm();
	}

	public void SetTrayText(string message)
	{
		this.trayIcon.Text = message;
	}

	private void FadeTimer_Tick(object sender, EventArgs e)
	{
		if (base.Opacity > 0.0)
		{
			// ShowNotice sets opacity to 1.0, so one tick brings it to 0 and hides the form; later
			// ticks do nothing until the next notice.
			base.Opacity -= 1.0;
			if (base.Opacity == 0.0)
			{
				base.Visible = false;
			}
		}
	}

	public void ShowNotice(string message, string detail, string notType, string path)
	{
		this.Message.Text = message;
		this.DetailMessage.Text = detail;
		this.detailLink.Text = path;
		// Kept so ShowDetails can decide whether to open the config form.
		this.NotifiMessage = notType;
		base.Opacity = 1.0;
		base.Visible = true;
		this.fadeTimer.Start();
	}

	private void TrayIcon_MouseClick(object sender, MouseEventArgs e)
	{
	}

	private void DetailLink_Click(object sender, EventArgs e)
	{
		this.ShowDetails();
	}

	private void DetailMessage_TextChanged(object sender, EventArgs e)
	{
	}

	private void ShowDetails()
	{
		// Only the "NOTIFIMESSAGE" type opens a ConfigForm; every type hides the popup.
		if (this.NotifiMessage == "NOTIFIMESSAGE")
		{
			ConfigForm configForm = new ConfigForm();
			configForm.Show();
		}
		base.Visible = false;
	}

	private void DetailMessage_Click(object sender, EventArgs e)
	{
		this.ShowDetails();
	}

	private void TrayNotifierForm_Load(object sender, EventArgs e)
	{
	}

	private void TrayNotifierForm_Click(object sender, EventArgs e)
	{
		this.ShowDetails();
	}

	private void TrayNotifierForm_DoubleClick(object sender, EventArgs e)
	{
	}

	private void TrayIcon_MouseDoubleClick(object sender, MouseEventArgs e)
	{
		Program.mainForm.WindowState = FormWindowState.Normal;
	}

	private void toolStripMenuItem1_Click(object sender, EventArgs e)
	{
		Program.mainForm.Close();
	}

	private void showWindow_Click(object sender, EventArgs e)
	{
		Program.mainForm.ShowNow();
	}

	private void showBox_Click(object sender, EventArgs e)
	{
		Program.mainForm.ToggleToolbox();
	}

	private void exitStripMenu_Click(object sender, EventArgs e)
	{
		// CheckOnClick has already toggled the item, so Checked is the new state; it goes to the
		// settings and the main form's menu item and is then saved.
		if (this.exitStripMenu.Checked)
		{
			FileOrg.Properties.Settings.Default.ShowToolbox = true;
			// On XP, turning the option on leaves appService visibility unchanged, while turning
			// it off hides it on every system.
			if (!AppState.IsWindowsXP)
			{
				Program.appService.Visible = true;
			}
			Program.mainForm.toolboxMenuItem.Checked = true;
		}
		else
		{
			FileOrg.Properties.Settings.Default.ShowToolbox = false;
			Program.appService.Visible = false;
			Program.mainForm.toolboxMenuItem.Checked = false;
		}
		FileOrg.Properties.Settings.Default.Save();
	}

	protected override void Dispose(bool disposing)
	{
		// components owns the tray icon and its menu, so they are disposed with it.
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TrayNotifierForm));
		this.trayIcon = new System.Windows.Forms.NotifyIcon(this.components);
		this.TaskbarMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
		this.showWindow = new System.Windows.Forms.ToolStripMenuItem();
		this.showBox = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
		this.exitStripMenu = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
		this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
		this.Message = new DevExpress.XtraEditors.LabelControl();
		this.detailLink = new System.Windows.Forms.LinkLabel();
		this.DetailMessage = new System.Windows.Forms.TextBox();
		this.TaskbarMenu.SuspendLayout();
		base.SuspendLayout();
		this.trayIcon.Icon = (System.Drawing.Icon)resources.GetObject("TaskIcon.Icon");
		this.trayIcon.Text = "Notifier";
		this.trayIcon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TrayIcon_MouseClick);
		this.trayIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.TrayIcon_MouseDoubleClick);
		System.Windows.Forms.ToolStripItemCollection items = this.TaskbarMenu.Items;
		ToolStripItem[] value =
		{
			this.showWindow,
			this.showBox,
			this.toolStripSeparator1,
			this.exitStripMenu,
			this.toolStripSeparator2,
			this.toolStripMenuItem1
		};
		items.AddRange(value);
		this.TaskbarMenu.Name = "TaskbarMenu";
		this.TaskbarMenu.Size = new System.Drawing.Size(169, 104);
		this.showWindow.Name = "showWindow";
		this.showWindow.Size = new System.Drawing.Size(168, 22);
		this.showWindow.Text = "Open Main Window";
		this.showWindow.Click += new System.EventHandler(this.showWindow_Click);
		this.showBox.Name = "showBox";
		this.showBox.Size = new System.Drawing.Size(168, 22);
		this.showBox.Text = "Show Tools Box";
		this.showBox.Click += new System.EventHandler(this.showBox_Click);
		this.toolStripSeparator1.Name = "toolStripSeparator1";
		this.toolStripSeparator1.Size = new System.Drawing.Size(165, 6);
		this.exitStripMenu.CheckOnClick = true;
		this.exitStripMenu.Name = "exitStripMenu";
		this.exitStripMenu.Size = new System.Drawing.Size(168, 22);
		this.exitStripMenu.Text = "Exit";
		this.exitStripMenu.Click += new System.EventHandler(this.exitStripMenu_Click);
		this.toolStripSeparator2.Name = "toolStripSeparator2";
		this.toolStripSeparator2.Size = new System.Drawing.Size(165, 6);
		this.toolStripMenuItem1.Name = "toolStripMenuItem1";
		this.toolStripMenuItem1.Size = new System.Drawing.Size(168, 22);
		this.toolStripMenuItem1.Text = "Close Notify";
		this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
		this.Message.Location = new System.Drawing.Point(21, 9);
		this.Message.Name = "Message";
		this.Message.Size = new System.Drawing.Size(22, 13);
		this.Message.TabIndex = 0;
		this.Message.Text = "<b>...</b>";
		this.detailLink.AutoSize = true;
		this.detailLink.Location = new System.Drawing.Point(429, 95);
		this.detailLink.Name = "detailLink";
		this.detailLink.Size = new System.Drawing.Size(31, 13);
		this.detailLink.TabIndex = 2;
		this.detailLink.TabStop = true;
		this.detailLink.Text = "Detail";
		this.detailLink.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.detailLink.Click += new System.EventHandler(this.DetailLink_Click);
		this.DetailMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
		this.DetailMessage.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.DetailMessage.Location = new System.Drawing.Point(24, 36);
		this.DetailMessage.Multiline = true;
		this.DetailMessage.Name = "DetailMessage";
		this.DetailMessage.ReadOnly = true;
		this.DetailMessage.Size = new System.Drawing.Size(436, 56);
		this.DetailMessage.TabIndex = 3;
		this.DetailMessage.Text = "Click on the ... detail to view .... you need to .... also press iceTEa to see details and can be used by pressing iceTEa to see details slide views You are lucky to use this package to see details, please check for videos to see details You are lucky to use this package to see details";
		this.DetailMessage.TextChanged += new System.EventHandler(this.DetailMessage_TextChanged);
		this.DetailMessage.Click += new System.EventHandler(this.DetailMessage_Click);
		this.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.Appearance.Options.UseFont = true;
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.ClientSize = new System.Drawing.Size(479, 117);
		base.ControlBox = false;
		base.Controls.Add(this.DetailMessage);
		base.Controls.Add(this.detailLink);
		base.Controls.Add(this.Message);
		base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
		base.Name = "AppSettings_Notification";
		base.ShowInTaskbar = false;
		base.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
		base.TopMost = true;
		this.Load += new System.EventHandler(this.TrayNotifierForm_Load);
		this.DoubleClick += new System.EventHandler(this.TrayNotifierForm_DoubleClick);
		this.Click += new System.EventHandler(this.TrayNotifierForm_Click);
		this.TaskbarMenu.ResumeLayout(false);
		base.ResumeLayout(false);
		base.PerformLayout();
	}
}
