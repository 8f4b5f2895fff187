// Stand-in for DevExpress written for this project (DevExpress is not served by any registry).
// DevExpress.Utils: the appearance settings the main program's designers set on its controls.
// Each setting is applied to the owning Windows Forms control once its Options.UseX flag is on.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum HorzAlignment
    {
        Default,
        Center
    }

    public enum VertAlignment
    {
        Default,
        Center
    }

    public enum WordWrap
    {
        Default,
        Wrap
    }

    public class AppearanceObject
    {
        private static readonly ContentAlignment[,] Alignments =
        {
            { ContentAlignment.TopLeft, ContentAlignment.TopCenter, ContentAlignment.TopRight },
            { ContentAlignment.MiddleLeft, ContentAlignment.MiddleCenter, ContentAlignment.MiddleRight },
            { ContentAlignment.BottomLeft, ContentAlignment.BottomCenter, ContentAlignment.BottomRight }
        };

        private readonly Control owner;
        private Font font;
        private Color foreColor;
        private Color backColor;

        internal AppearanceObject(Control owner)
        {
            this.owner = owner;
            Options = new AppearanceOptions(this);
            TextOptions = new TextOptions(this);
        }

        public AppearanceOptions Options { get; private set; }

        public TextOptions TextOptions { get; private set; }

        public Font Font
        {
            get { return font; }
            set { font = value; Apply(); }
        }

        public Color ForeColor
        {
            get { return foreColor; }
            set { foreColor = value; Apply(); }
        }

        public Color BackColor
        {
            get { return backColor; }
            set { backColor = value; Apply(); }
        }

        internal void Apply()
        {
            if (Options.UseFont && font != null)
            {
                owner.Font = font;
            }
            if (Options.UseForeColor && !foreColor.IsEmpty)
            {
                owner.ForeColor = foreColor;
            }
            if (Options.UseBackColor && !backColor.IsEmpty)
            {
                owner.BackColor = backColor;
            }
            if (Options.UseTextOptions)
            {
                Label label = owner as Label;
                if (label != null)
                {
                    label.TextAlign = Align(label.TextAlign);
                }
                ButtonBase button = owner as ButtonBase;
                if (button != null)
                {
                    button.TextAlign = Align(button.TextAlign);
                }
            }
        }

        // Keeps the row or column of the current alignment where TextOptions says Default.
        private ContentAlignment Align(ContentAlignment current)
        {
            int row = 0;
            int column = 0;
            for (int r = 0; r < 3; r++)
            {
                for (int c = 0; c < 3; c++)
                {
                    if (Alignments[r, c] == current)
                    {
                        row = r;
                        column = c;
                    }
                }
            }
            if (TextOptions.HAlignment == HorzAlignment.Center)
            {
                column = 1;
            }
            if (TextOptions.VAlignment == VertAlignment.Center)
            {
                row = 1;
            }
            return Alignments[row, column];
        }
    }

    public class AppearanceOptions
    {
        private readonly AppearanceObject appearance;
        private bool useFont;
        private bool useForeColor;
        private bool useBackColor;
        private bool useTextOptions;

        internal AppearanceOptions(AppearanceObject appearance)
        {
            this.appearance = appearance;
        }

        public bool UseFont
        {
            get { return useFont; }
            set { useFont = value; appearance.Apply(); }
        }

        public bool UseForeColor
        {
            get { return useForeColor; }
            set { useForeColor = value; appearance.Apply(); }
        }

        public bool UseBackColor
        {
            get { return useBackColor; }
            set { useBackColor = value; appearance.Apply(); }
        }

        // No border colour is drawn here; the flag is only kept.
        public bool UseBorderColor { get; set; }

        public bool UseTextOptions
        {
            get { return useTextOptions; }
            set { useTextOptions = value; appearance.Apply(); }
        }
    }

    public class TextOptions
    {
        private readonly AppearanceObject appearance;
        private HorzAlignment hAlignment;
        private VertAlignment vAlignment;

        internal TextOptions(AppearanceObject appearance)
        {
            this.appearance = appearance;
        }

        public HorzAlignment HAlignment
        {
            get { return hAlignment; }
            set { hAlignment = value; appearance.Apply(); }
        }

        public VertAlignment VAlignment
        {
            get { return vAlignment; }
            set { vAlignment = value; appearance.Apply(); }
        }

        // A Windows Forms label that is not auto-sized wraps its text already; the setting is only kept.
        public WordWrap WordWrap { get; set; }
    }
}
