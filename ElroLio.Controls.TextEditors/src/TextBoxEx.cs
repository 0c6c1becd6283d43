namespace ElroLio.Controls.TextEditors
{
    /// <summary>
    /// The program's text editor box: a Scintilla editor whose configuration files are deployed
    /// to the Configurations folder before first use.
    /// </summary>
    public class TextBoxEx : ScintillaNet.Scintilla
    {
        public TextBoxEx()
        {
            ConfigurationFileSettings.CreateConfigurations();
        }
    }
}
