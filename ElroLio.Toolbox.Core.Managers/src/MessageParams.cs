using System.Drawing;

namespace ElroLio.Toolbox.Core.Managers
{
    /// <summary>
    /// One line of the main window's status box: text, image and the text of its button.
    /// </summary>
    public class MessageParams
    {
        public string ButtonText { get; set; }
        public Image LabelImage { get; set; }
        public string LabelText { get; set; }
    }
}
