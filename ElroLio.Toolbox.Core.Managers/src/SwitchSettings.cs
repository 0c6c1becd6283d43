namespace ElroLio.Toolbox.Core.Managers
{
    /// <summary>
    /// The program's command-line switches: another settings catalogue than Settings.dll, and
    /// whether the login block is turned off.
    /// </summary>
    public class SwitchSettings
    {
        public string XMLFileNameOverride { get; set; }
        public bool DisableLoginBlock { get; set; }
    }
}
