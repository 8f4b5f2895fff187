// Stand-in for DevExpress written for this project (DevExpress is not served by any registry).
// DevExpress.XtraEditors: each control is the Windows Forms control it stands for, with the
// DevExpress members the main program sets on it.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode
    {
        Default,
        None
    }

    public class XtraForm : Form
    {
        public XtraForm()
        {
            Appearance = new AppearanceObject(this);
        }

        public AppearanceObject Appearance { get; private set; }
    }

    public class SimpleButton : Button
    {
        public SimpleButton()
        {
            Appearance = new AppearanceObject(this);
        }

        public AppearanceObject Appearance { get; private set; }
    }

    public class DropDownButton : Button
    {
    }

    // Sizes itself to its text, as a DevExpress label does, unless AutoSizeMode is None.
    public class LabelControl : Label
    {
        private LabelAutoSizeMode autoSizeMode;

        public LabelControl()
        {
            Appearance = new AppearanceObject(this);
            AutoSize = true;
        }

        public AppearanceObject Appearance { get; private set; }

        public LabelAutoSizeMode AutoSizeMode
        {
            get { return autoSizeMode; }
            set
            {
                autoSizeMode = value;
                AutoSize = value != LabelAutoSizeMode.None;
            }
        }
    }

    public class CheckEdit : CheckBox
    {
        public CheckEdit()
        {
            Properties = new RepositoryItemCheckEdit(this);
        }

        public RepositoryItemCheckEdit Properties { get; private set; }

        public object EditValue
        {
            get { return Checked; }
            set { Checked = value is bool && (bool)value; }
        }
    }

    // Draws the bar itself so that the title (the percentage) can be shown on it.
    public class ProgressBarControl : Control
    {
        private const int Maximum = 100;
        private int position;

        public ProgressBarControl()
        {
            Properties = new RepositoryItemProgressBar();
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public RepositoryItemProgressBar Properties { get; private set; }

        public int Position
        {
            get { return position; }
            set
            {
                position = Math.Max(0, Math.Min(Maximum, value));
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle bounds = new Rectangle(0, 0, Width - 1, Height - 1);
            e.Graphics.FillRectangle(SystemBrushes.Window, bounds);
            int filled = (bounds.Width - 1) * position / Maximum;
            if (filled > 0)
            {
                e.Graphics.FillRectangle(SystemBrushes.Highlight, 1, 1, filled, bounds.Height - 1);
            }
            e.Graphics.DrawRectangle(SystemPens.ControlDark, bounds);
            if (Properties.ShowTitle)
            {
                TextRenderer.DrawText(e.Graphics, position + "%", Font, bounds, ForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }
    }

    public class MarqueeProgressBarControl : ProgressBar
    {
        public MarqueeProgressBarControl()
        {
            Properties = new RepositoryItemMarqueeProgressBar();
            Style = ProgressBarStyle.Marquee;
        }

        public RepositoryItemMarqueeProgressBar Properties { get; private set; }

        // The title text; the native bar has no place to draw it.
        public object EditValue { get; set; }
    }

    // A box showing the colour and its name; a click opens the colour dialog.
    public class ColorEdit : Control
    {
        private Color color;

        public ColorEdit()
        {
            Properties = new RepositoryItemButtonEdit();
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public RepositoryItemButtonEdit Properties { get; private set; }

        public object EditValue
        {
            get { return color; }
            set
            {
                color = value is Color ? (Color)value : Color.Empty;
                Invalidate();
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            using (ColorDialog dialog = new ColorDialog())
            {
                dialog.Color = color;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    EditValue = dialog.Color;
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle bounds = new Rectangle(0, 0, Width - 1, Height - 1);
            e.Graphics.FillRectangle(SystemBrushes.Window, bounds);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, bounds);
            Rectangle swatch = new Rectangle(3, 3, Height - 7, Height - 7);
            if (!color.IsEmpty)
            {
                using (SolidBrush brush = new SolidBrush(color))
                {
                    e.Graphics.FillRectangle(brush, swatch);
                }
                Rectangle text = new Rectangle(swatch.Right + 4, 0, Width - swatch.Right - 4, Height);
                TextRenderer.DrawText(e.Graphics, color.Name, Font, text, SystemColors.WindowText,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
            e.Graphics.DrawRectangle(SystemPens.ControlText, swatch);
        }
    }

    // Keeps the most recently entered texts at the top of its list.
    public class MRUEdit : ComboBox
    {
        public MRUEdit()
        {
            Properties = new RepositoryItemButtonEdit();
        }

        public RepositoryItemButtonEdit Properties { get; private set; }

        protected override void OnValidated(EventArgs e)
        {
            base.OnValidated(e);
            string text = Text;
            if (text.Length > 0)
            {
                Items.Remove(text);
                Items.Insert(0, text);
                Text = text;
            }
        }
    }
}
