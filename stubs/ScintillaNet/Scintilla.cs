// Stand-in for the outside ScintillaNET editor control (ScintillaNet.dll over the native SciLexer.dll): a
// multi-line Windows Forms text box with the editor's style, margin, scrolling and selection members. The
// default style sets the box's font and colours; the other styles and the margins are kept but not drawn.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ScintillaNet
{
    /// <summary>The numbers of the predefined styles (Scintilla's STYLE_* values).</summary>
    public static class StylesCommon
    {
        public const int Default = 32;
        public const int LineNumber = 33;
        public const int BraceLight = 34;
        public const int BraceBad = 35;
        public const int ControlChar = 36;
        public const int IndentGuide = 37;
        public const int CallTip = 38;
        public const int LastPredefined = 39;
        public const int Max = 255;
    }

    public class Style
    {
        private readonly Scintilla owner;
        private readonly int index;
        private Font font;
        private Color backColor = SystemColors.Window;
        private Color foreColor = SystemColors.WindowText;

        internal Style(Scintilla owner, int index)
        {
            this.owner = owner;
            this.index = index;
        }

        public Font Font
        {
            get { return font ?? owner.Font; }
            set { font = value; Apply(); }
        }

        public string FontName
        {
            get { return Font.Name; }
            set { Font = new Font(value, Font.Size, Font.Style); }
        }

        public Color BackColor
        {
            get { return backColor; }
            set { backColor = value; Apply(); }
        }

        public Color ForeColor
        {
            get { return foreColor; }
            set { foreColor = value; Apply(); }
        }

        private void Apply()
        {
            if (index != StylesCommon.Default)
                return;
            owner.Font = Font;
            owner.BackColor = backColor;
            owner.ForeColor = foreColor;
        }
    }

    public class StyleCollection
    {
        private readonly Scintilla owner;
        private readonly Dictionary<int, Style> styles = new Dictionary<int, Style>();

        internal StyleCollection(Scintilla owner)
        {
            this.owner = owner;
        }

        public Style this[int index]
        {
            get
            {
                Style s;
                if (!styles.TryGetValue(index, out s))
                    styles[index] = s = new Style(owner, index);
                return s;
            }
        }

        public Style Default => this[StylesCommon.Default];
        public Style LineNumber => this[StylesCommon.LineNumber];
        public Style BraceLight => this[StylesCommon.BraceLight];
        public Style BraceBad => this[StylesCommon.BraceBad];
        public Style ControlChar => this[StylesCommon.ControlChar];
        public Style IndentGuide => this[StylesCommon.IndentGuide];
        public Style LastPredefined => this[StylesCommon.LastPredefined];
        public Style Max => this[StylesCommon.Max];
    }

    public class Margin
    {
        public int Width { get; set; }
    }

    public class MarginCollection
    {
        public Margin Margin0 { get; } = new Margin();
        public Margin Margin1 { get; } = new Margin();
    }

    public class Scrolling
    {
        private readonly Scintilla owner;

        internal Scrolling(Scintilla owner)
        {
            this.owner = owner;
        }

        /// <summary>The width the horizontal scroll range assumes; a text box sizes it from the text.</summary>
        public int HorizontalWidth { get; set; }

        public ScrollBars ScrollBars
        {
            get { return owner.ScrollBars; }
            set { owner.ScrollBars = value; }
        }
    }

    public class Selection
    {
        private readonly Scintilla owner;

        internal Selection(Scintilla owner)
        {
            this.owner = owner;
        }

        public string Text => owner.SelectedText;

        public int Length => owner.SelectionLength;
    }

    public class Scintilla : TextBox, ISupportInitialize
    {
        public Scintilla()
        {
            Multiline = true;
            WordWrap = false;
            AcceptsTab = true;
            MaxLength = int.MaxValue;
            ScrollBars = ScrollBars.Both;
            Styles = new StyleCollection(this);
            Scrolling = new Scrolling(this);
            Selection = new Selection(this);
        }

        public StyleCollection Styles { get; }

        public MarginCollection Margins { get; } = new MarginCollection();

        public Scrolling Scrolling { get; }

        public Selection Selection { get; }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }
}
