using System.Collections;
using System.Drawing;

namespace ElroLio.Toolbox.Core.Managers.Objects
{
    /// <summary>
    /// One ItemStyle of a catalogue section: panel colours, border, gradient, title font and sizes.
    /// The catalogue reader fills it through the Set* properties; the tabs read the rest.
    /// </summary>
    public class XMLItemStyle
    {
        private string m_Title = string.Empty;

        public XMLItemStyle()
        {
            Background1 = new StyleColor();
            Background2 = new StyleColor();
            BorderColor = new StyleColor();
            ExpandButton = new ExpandButton();
            FontString = string.Empty;
            FontColor = Color.Empty;
        }

        public StyleColor Background1 { get; private set; }
        public StyleColor Background2 { get; private set; }
        public StyleColor BorderColor { get; private set; }
        public ExpandButton ExpandButton { get; private set; }
        public XMLConstants.BorderTypes BorderType { get; private set; }
        public short GradientAngle { get; private set; }
        /// <summary>Title (panel header) height.</summary>
        public int PanelSize { get; private set; }
        public int PanelSizeOffset { get; private set; }
        public string FontString { get; private set; }
        public int FontSize { get; private set; }
        public Color FontColor { get; private set; }

        public string SetTitle { set { m_Title = value; } }
        public int SetTitleHeight { set { PanelSize = value; } }
        public int SetTitleOffset { set { PanelSizeOffset = value; } }
        public Color SetTitleColor { set { FontColor = value; } }
        public int SetTitleFontSize { set { FontSize = value; } }
        public string SetTitleFont { set { FontString = value; } }
        public XMLConstants.BorderTypes SetBorder { set { BorderType = value; } }
        public short SetGradientAngle { set { GradientAngle = value; } }

        /// <summary>
        /// The first style in the list with the given title, or null.
        /// </summary>
        public static XMLItemStyle Find(string Title, ArrayList Styles)
        {
            foreach (XMLItemStyle Style in Styles)
            {
                if (Style.m_Title == Title)
                    return Style;
            }
            return null;
        }
    }
}
